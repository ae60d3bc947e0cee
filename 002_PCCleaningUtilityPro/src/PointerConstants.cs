/*
 * Holds registry root handle values for local machine and current user as UIntPtr fields.
 */
using System;

public static class PointerConstants
{
    public static UIntPtr HKeyLocalMachine = new UIntPtr(0x80000002u);
    public static UIntPtr HKeyCurrentUser = new UIntPtr(0x80000001u);
}
