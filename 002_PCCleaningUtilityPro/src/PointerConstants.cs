using System;

public static class PointerConstants
{
    public static UIntPtr ValueMaskLow = new UIntPtr(0x80000002u);
    public static UIntPtr ValueMaskHigh = new UIntPtr(0x80000001u);
}
