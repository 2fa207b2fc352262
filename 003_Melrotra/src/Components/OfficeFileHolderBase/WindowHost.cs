namespace Melrotra.Components.OfficeFileHolderBase
{
  using System;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Windows.Interop;

  /// <summary>
  /// Shows the window of another application, e.g. an office application, inside the view: the
  /// window becomes a borderless child of a host window that follows this element's size.
  /// Disposing gives the window back to the desktop.
  /// </summary>
  public class WindowHost : HwndHost, IWindowHost
  {
    private const int GwlStyle = -16;
    private const int WsChild = 0x40000000;
    private const int WsVisible = 0x10000000;
    private const int WsClipChildren = 0x02000000;

    private IntPtr hostHandle;
    private int applicationStyle;

    public IntPtr WindowHandle { get; set; }

    public bool IsWindowHandleValid
    {
      get { return this.WindowHandle != IntPtr.Zero && IsWindow(this.WindowHandle); }
    }

    /// <summary>
    /// Takes the application window in. Before the view is shown there is no host window yet;
    /// the window is then taken in when it is created.
    /// </summary>
    public void EmbedApplication()
    {
      if (!this.IsWindowHandleValid || this.hostHandle == IntPtr.Zero)
      {
        return;
      }

      this.applicationStyle = GetWindowLong(this.WindowHandle, GwlStyle);
      SetWindowLong(this.WindowHandle, GwlStyle, WsChild | WsVisible);
      SetParent(this.WindowHandle, this.hostHandle);
      this.ResizeApplication();
    }

    protected override HandleRef BuildWindowCore(HandleRef hwndParent)
    {
      this.hostHandle = CreateWindowEx(0, "static", string.Empty, WsChild | WsVisible | WsClipChildren, 0, 0, (int)this.ActualWidth, (int)this.ActualHeight, hwndParent.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
      this.EmbedApplication();
      return new HandleRef(this, this.hostHandle);
    }

    /// <summary>
    /// The application window is released before the host window is destroyed, so it is not
    /// destroyed with it.
    /// </summary>
    protected override void DestroyWindowCore(HandleRef hwnd)
    {
      if (this.IsWindowHandleValid && GetParent(this.WindowHandle) == hwnd.Handle)
      {
        SetParent(this.WindowHandle, IntPtr.Zero);
        SetWindowLong(this.WindowHandle, GwlStyle, this.applicationStyle);
      }

      DestroyWindow(hwnd.Handle);
      this.hostHandle = IntPtr.Zero;
    }

    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
      base.OnRenderSizeChanged(sizeInfo);
      this.ResizeApplication();
    }

    private void ResizeApplication()
    {
      if (this.IsWindowHandleValid && this.hostHandle != IntPtr.Zero)
      {
        MoveWindow(this.WindowHandle, 0, 0, (int)this.ActualWidth, (int)this.ActualHeight, true);
      }
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr CreateWindowEx(int exStyle, string className, string windowName, int style, int x, int y, int width, int height, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr parameter);

    [DllImport("user32.dll")]
    private static extern bool DestroyWindow(IntPtr window);

    [DllImport("user32.dll")]
    private static extern bool IsWindow(IntPtr window);

    [DllImport("user32.dll")]
    private static extern IntPtr SetParent(IntPtr child, IntPtr newParent);

    [DllImport("user32.dll")]
    private static extern IntPtr GetParent(IntPtr window);

    [DllImport("user32.dll")]
    private static extern int GetWindowLong(IntPtr window, int index);

    [DllImport("user32.dll")]
    private static extern int SetWindowLong(IntPtr window, int index, int newLong);

    [DllImport("user32.dll")]
    private static extern bool MoveWindow(IntPtr window, int x, int y, int width, int height, bool repaint);
  }
}
