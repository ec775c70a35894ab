// Stand-in for UnityScript's runtime library: the scripts only name its namespace in their usings,
// so it is compiled into their assembly, empty.
namespace UnityScript.Lang
{
}
