// 下列命名空间只被单据以 using 引入,没有用到其中的类型;每个命名空间放一个类型,使 using 成立。
// (P001.M040.F001 里是尺码视图窗体,见 M040/F001/SizeViewForm.cs)

namespace P001
{
    /// <summary>P001 模块(命名空间)的说明</summary>
    public static class P001Info
    {
        ///<summary>程序集文件名</summary>
        public const string AssemblyFile = "P001.DLL";
    }
}

namespace P001.M020
{
    /// <summary>P001.M020 命名空间的说明</summary>
    public static class M020Info
    {
        ///<summary>模块编号</summary>
        public const string Module = "M020";
    }
}

namespace P001.M090
{
    /// <summary>P001.M090 命名空间的说明</summary>
    public static class M090Info
    {
        ///<summary>模块编号</summary>
        public const string Module = "M090";
    }
}

namespace P001.M520
{
    /// <summary>P001.M520 命名空间的说明</summary>
    public static class M520Info
    {
        ///<summary>模块编号</summary>
        public const string Module = "M520";
    }
}

namespace P001.M530
{
    /// <summary>P001.M530 命名空间的说明</summary>
    public static class M530Info
    {
        ///<summary>模块编号</summary>
        public const string Module = "M530";
    }
}
