using System;

namespace CommonUnit.ControlUnit.Language
{
    /// <summary>
    /// 语言资源文件读取异常
    /// </summary>
    public class LanguageException : Exception
    {
        public LanguageException(string message)
            : base(message)
        {
        }
    }
}
