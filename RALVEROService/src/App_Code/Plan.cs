namespace RALVEROService.App_Code
{
    /// <summary>
    /// Plan types, in the order of the plan files and the scheduler
    /// </summary>
    public enum Plan
    {
        DIRECTORY = 0,
        FILE = 1,
        ENCRYPTION = 2,
        SOURCESAFE = 3
    }
}
