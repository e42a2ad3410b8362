using System;

namespace welsavo.Win.Dev.Managers.Interfaces.Common
{
    /// <summary>
    /// 打印机执行结果信息
    /// </summary>
    [Serializable()]
    public class ExecuteResultInfo
    {
    }
}
