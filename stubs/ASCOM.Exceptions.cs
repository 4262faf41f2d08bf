// Stand-in for the ASCOM Platform's driver exceptions (namespace ASCOM), which no package served
// here provides: the exceptions that src/Camera.cs throws, each with a message that names what
// was called.
using System;

namespace ASCOM
{
    /// <summary>Base of the exceptions a driver throws to its client.</summary>
    public class DriverException : Exception
    {
        public DriverException(string message) : base(message) { }
    }

    public class InvalidOperationException : DriverException
    {
        public InvalidOperationException(string message) : base(message) { }
    }

    public class InvalidValueException : DriverException
    {
        public InvalidValueException(string propertyOrMethod, string value, string range)
            : base(propertyOrMethod + " - '" + value + "' is an invalid value. The valid range is: " + range + ".") { }
    }

    public class MethodNotImplementedException : DriverException
    {
        public MethodNotImplementedException(string method) : base(method + " is not implemented in this driver.") { }
    }

    public class NotConnectedException : DriverException
    {
        public NotConnectedException(string message) : base(message + ": the device is not connected.") { }
    }

    public class PropertyNotImplementedException : DriverException
    {
        public PropertyNotImplementedException(string property, bool accessorSet)
            : base("Property " + property + (accessorSet ? " write" : " read") + " is not implemented in this driver.") { }
    }

    public class ActionNotImplementedException : DriverException
    {
        public ActionNotImplementedException(string action) : base(action) { }
    }
}
