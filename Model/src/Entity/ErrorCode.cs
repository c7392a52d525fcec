/*
 * Pairs an error code string with its message, set by the two-argument constructor or assigned
 * later through the properties.
 */
using System;

namespace Model.Entity
{
    [Serializable]
    public class ErrorCode
    {
        /// <summary>
        /// Leaves both fields null until the properties are assigned.
        /// </summary>
        public ErrorCode() { }
        public ErrorCode(string err_code,string err_message) {
            this._err_code = err_code;
            this._err_message = err_message;
        }
        private string _err_code;

        public string ErrCode
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private string _err_message;

        public string ErrMessage
        {
            get { return _err_message; }
            set { _err_message = value; }
        }
    }
}
