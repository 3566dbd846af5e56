/*
 * Names the buttons that ErrorManager.Show can return.
 */
namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("E7578752-9922-40C6-956E-CEEA41C1127C")]
    public enum ButtonTypeEnum
    {
        kAcceptButtonType = 2,
        kCancelButtonType = 1,
        kEditButtonType = 4
    }
}
