using System;

using System.Security.Permissions;

namespace SELNEVIK
{
  /// <summary>
  /// The exception that is thrown when a method or property is not implemented due to sloth.
  /// </summary>
  /// <devdoc>
  ///    <para>The exception that is thrown when a requested method or operation is not
  ///       implemented.</para>
  /// </devdoc>
  public class NotImplementedExcuse : NotImplementedException
  {
    /// <summary>
    /// Without a message, the fixed text below becomes the exception message.
    /// </summary>
    public NotImplementedExcuse() : base(ultimateExcuse)
    {
    }

    public NotImplementedExcuse(string message) : base(message)
    {
    }
    
    /// <summary>
    /// A static field, so it is assigned before the base constructor call reads it.
    /// </summary>
    private static string ultimateExcuse = "Sorry, not yet implemented because of sloth.";
    
  }
}
