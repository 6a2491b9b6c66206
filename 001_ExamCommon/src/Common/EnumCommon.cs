namespace ExamCommon.Common
{
    /// <summary>
    /// 数据流类型
    /// </summary>
    public enum SignalType
    {
        /// <summary>
        /// 错误信号源
        /// </summary>
        Error = -1,
        /// <summary>
        /// 登录包
        /// </summary>
        Login,
        /// <summary>
        /// 认证信号
        /// </summary>
        Confirm,
        /// <summary>
        /// 请求下载
        /// </summary>
        DownLoad,
        /// <summary>
        /// 等待开始
        /// </summary>
        Waiting,
        /// <summary>
        /// 正在考试
        /// </summary>
        Examing,
        /// <summary>
        /// 对时信号
        /// </summary>
        Timing = 9,
        /// <summary>
        /// 成功登录
        /// </summary>
        LoginSuccess = 5,
        /// <summary>
        /// 开始考试
        /// </summary>
        BeginExam,
        /// <summary>
        /// 考试结束
        /// </summary>
        Complete,
        /// <summary>
        /// 关闭连接
        /// </summary>
        Close
    }

    /// <summary>
    /// 客户端状态
    /// </summary>
    public enum ClientState
    {
        /// <summary>
        /// 下线
        /// </summary>
        OffLine = 0,
        /// <summary>
        /// 在线
        /// </summary>
        OnLine = 1,
        /// <summary>
        /// 等待考试
        /// </summary>
        Waiting = 3,
        /// <summary>
        /// 正在考试
        /// </summary>
        Examing = 4,
        /// <summary>
        /// 考试完成
        /// </summary>
        Accomplish = 5,
        /// <summary>
        /// 异常下线
        /// </summary>
        Abnormal = -1
    }
}
