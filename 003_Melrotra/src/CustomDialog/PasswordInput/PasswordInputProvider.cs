/*
 * Creates password input objects by resolving IPasswordInput from the Ninject resolution root
 * inside the synchronizer's Execute call, and returns whatever that call yields. Each call
 * resolves again.
 */
using Ninject;
using Ninject.Syntax;
using Melrotra.Common;

namespace Melrotra.CustomDialog.PasswordInput
{
  public class PasswordInputProvider : IPasswordInputProvider
  {
    private readonly IResolutionRoot resolutionRoot;

    private readonly IUserInterfaceThreadSynchronizer userInterfaceThreadSynchronizer;

    public PasswordInputProvider(IResolutionRoot resolutionRoot, IUserInterfaceThreadSynchronizer userInterfaceThreadSynchronizer)
    {
      this.resolutionRoot = resolutionRoot;
      this.userInterfaceThreadSynchronizer = userInterfaceThreadSynchronizer;
    }

    public IPasswordInput CreatePasswordInput()
    {
      // The resolution runs inside the lambda, so the object is built wherever Execute runs it.
      return this.userInterfaceThreadSynchronizer.Execute(() => this.resolutionRoot.Get<IPasswordInput>());
    }
  }
}
