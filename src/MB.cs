namespace OpenGLfromDLL {
  public static class MB {
  // MB constants follow the Windows.h MB numbers.
    public const uint OK = 0x00000000;
    /// <summary>
    /// Passed as uiFlags to OgwwGenericWindow.MessageBox; flags combine by bitwise OR, e.g. OK |
    /// ICONINFORMATION = 0x40.
    /// </summary>
    public const uint ICONINFORMATION = 0x00000040;
  }
}
