/*
 * Declares a parameterless, void-returning delegate type for passing callbacks that take no
 * arguments.
 */
namespace LANDANEX.CA.UI.Forms
{
    public delegate void InvokeDelegate();
}
