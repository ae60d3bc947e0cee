// SCAFFOLD: empty declarations so the tree binds; the owner replaces them and deletes this file.
using System.Windows.Forms;
public static class StringTable { }
