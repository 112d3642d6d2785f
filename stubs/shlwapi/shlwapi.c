/*
 * Stand-in for Windows' shlwapi.dll, of which Util.IsNetworkPath calls PathIsNetworkPath.
 * Built as libshlwapi.so beside Utilities.dll; Utilities.dll.config maps shlwapi.dll to it.
 * A network path is a UNC path: two leading separators (\\server\share or //server/share).
 */
int PathIsNetworkPath(const char *path)
{
    return path != 0 && (path[0] == '\\' || path[0] == '/') && (path[1] == '\\' || path[1] == '/');
}
