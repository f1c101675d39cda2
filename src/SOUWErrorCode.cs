//////////////////////////////////////////////////////////////////////////
//                                                                      //
//  @ Mechanics   :   에러코드의 집합                                   //
//                                                                      //  
//////////////////////////////////////////////////////////////////////////

public enum SOUWErrorCode
{
    #region 성공

    /// <summary>
    /// Zero, the default value, is success; every error code is nonzero.
    /// </summary>
    Success = 0, // 성공

    #endregion

    #region 1000대 DB 관련에러

    /// <summary>
    /// Only each group's first member has a number; the rest count up by one, so DeleteFail is 1007
    /// and adding a member mid-group shifts every later code.
    /// </summary>
    DBConnectionFail = 1001,

    DBConnectionTimeout,

    DBIntegrityFail,

    DBOverCapacitor,

    InsertFail,

    UpdateFail,

    DeleteFail,

    #endregion

    #region 2000대 로직자체를 수행하지 못하는 형태의 에러

    /// <summary>
    /// This group runs from 2001 to NotEndProcess at 2009.
    /// </summary>
    NoReturnInput = 2001,

    NotMatchValue,

    CaculateFail,

    NoChangeValue,

    ExistData,

    NotEnoughValue,

    OverLimitedValue,

    UseData,

    NotEndProcess,

    #endregion

    #region 5000대 서버 핸들응답 주요시스템(메모리,시간등) 문제

    /// <summary>
    /// This group runs from 5001 to TimeError at 5005.
    /// </summary>
    MethodCallFail = 5001,

    MemoryError,

    SessionReadFail,

    SessionWriteFail,

    TimeError,

    #endregion

    #region 10000대 접속 형태관련 에러

    /// <summary>
    /// This group runs from 10001 to UserBlock at 10003.
    /// </summary>
    UserIDorUserPWNotMatch = 10001,

    UserSessionNotMatch,

    UserBlock

    #endregion
}
