/*
 * Exception raised when an asynchronous operation is already in progress.
 */
using System;

namespace NSISPublisher
{
    public class AlreadyRunningException : ApplicationException
    {
        public AlreadyRunningException():base("Asynchronous operation already running") 
        {
        }
    }
}
