// Stand-in for the Bugly crash-report agent (nothing is reported from here): keeps the user id it is given.
public static class BuglyAgent
{
    public static string userId { get; private set; }

    public static void SetUserId(string _userId)
    {
        userId = _userId;
    }
}
