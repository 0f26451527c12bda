/*
 * Two sealed exception types that carry no message or data and have only parameterless
 * constructors.
 */
using System;

namespace Manager.Persistence
{
    public sealed class FileCorruptedException : Exception
    {
        public FileCorruptedException()
        {
        }
    }

    public sealed class FileInvalidException : Exception
    {
        public FileInvalidException()
        {
        }
    }
}
