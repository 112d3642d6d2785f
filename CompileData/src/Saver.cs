/*
 * Defines a callback type that takes no arguments and returns a string.
 */
using IBackUp;
namespace CompileData
{
    public delegate string SaveInfo();
    
}
