/*
 * Defines three empty attribute classes that carry no data and serve only as markers on code.
 */
using System;

public class NoToLuaAttribute : System.Attribute {
    public NoToLuaAttribute() : base () {}
}

public class OnlyGCAttribute : System.Attribute {
    public OnlyGCAttribute():base() { }
}

public class UseDefinedAttribute : System.Attribute {
    public UseDefinedAttribute() : base() {}
}
