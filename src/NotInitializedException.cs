/*
 * A parameterless exception that carries no message or data beyond the base Exception.
 */
using System;

namespace Briteza.I110ThirdGenWin11Accessories
{
    public class NotInitializedException : Exception
    {
        public NotInitializedException()
        {
        }
    }
}
