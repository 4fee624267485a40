/*
 * An exception that carries an I110ThirdGenWin11Error code alongside the message passed to the
 * base Exception.
 */
using System;

namespace Briteza.I110ThirdGenWin11Accessories
{
    public class SdkException : Exception
    {
        public SdkException(I110ThirdGenWin11Error code, string message) : base(message)
        {
            ErrorCode = code;
        }

        public I110ThirdGenWin11Error ErrorCode { get; }
    }
}
