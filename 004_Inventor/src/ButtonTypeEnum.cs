namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("E7578752-9922-40C6-956E-CEEA41C1127C"), TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ButtonTypeEnum")]
    public enum ButtonTypeEnum
    {
        kAcceptButtonType = 2,
        kCancelButtonType = 1,
        kEditButtonType = 4
    }
}
