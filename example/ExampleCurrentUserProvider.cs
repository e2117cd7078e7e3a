// Plain stand-in for the sign-in of the program that loads the module: the signed-in user is the one
// named on the command line, or nobody.
using Sysato.AspNetCore;

public class ExampleCurrentUserProvider(CurrentUser? user) : ICurrentUserProvider
{
    public CurrentUser? GetCurrentUser() => user;
}
