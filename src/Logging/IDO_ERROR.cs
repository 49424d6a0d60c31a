using System;

namespace ID_Office_360.src.Logging
{
    /// <summary>
    /// An error of the program's own layers (database, encoder) with its source.
    /// </summary>
    public class IDO_ERROR : Exception
    {
        public IDO_ERR_ENUM errorCode { get; }

        public IDO_ERROR(string message, IDO_ERR_ENUM code) : base(message)
        {
            errorCode = code;
        }

        public IDO_ERROR(IDO_ERR_ENUM code) : this(code.ToString(), code)
        {
        }
    }
}
