namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 分幅返回信息
    /// </summary>
    public class GriddingResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get;}

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get;}


        /// <summary>
        /// Private, so a result can only come from CreateSuccess or CreateFailed; the properties
        /// are get-only and set once here, so a result never changes after construction.
        /// </summary>
        GriddingResult(bool success, string errorMessage)
        {
            Success = success;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// 创建成功返回
        /// </summary>
        /// <returns></returns>
        public static GriddingResult CreateSuccess()
        {
            // A success carries an empty message rather than null.
            return new GriddingResult(true, string.Empty);
        }

        /// <summary>
        /// 构建错误返回
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static GriddingResult CreateFailed(string errorMessage)
        {
            // The message is stored as given, with no check for null or empty.
            return new GriddingResult(false, errorMessage);
        }
    }
}
