/*
 * Reports the outcome of a gridding run as a success flag with an error message, plus gridding
 * output text that can be set after creation.
 */
using EltaVik.UCDraw.UC;

namespace EltaVik.UCDraw.Service
{
    /// <summary>
    /// 建模操作结果
    /// </summary>
    public class GriddingResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; }

        /// <summary>
        /// 错误信息（如果失败）
        /// </summary>
        public string ErrorMessage { get; }

        /// <summary>
        /// 输出信息（建模器原始输出）
        /// </summary>
        public string Output { get; set; } = string.Empty;

        /// <summary>
        /// The constructor is private, so a result can only be made through the two factory
        /// methods.
        /// </summary>
        private GriddingResult(bool success, string errorMessage)
        {
            Success = success;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// 创建成功的结果
        /// </summary>
        public static GriddingResult CreateSuccess()
        {
            // A success result always carries an empty error message.
            return new GriddingResult(true, string.Empty);
        }

        /// <summary>
        /// 创建失败的结果
        /// </summary>
        public static GriddingResult CreateFailed(string errorMessage)
        {
            // The message is stored as given.
            return new GriddingResult(false, errorMessage);
        }
    }
}
