/*
 * Disposable holder of a native window handle that can embed an application.
 */
namespace Melrotra.Components.OfficeFileHolderBase
{
  using System;

  public interface IWindowHost : IDisposable
  {
    bool IsWindowHandleValid { get; }

    IntPtr WindowHandle { get; set; }

    void EmbedApplication();
  }
}
