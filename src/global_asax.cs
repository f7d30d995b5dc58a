namespace ASP
{
    /// <summary>
    /// Compile-time type of the application class. There is no Global.asax: Mono names the class
    /// it generates for one ASP.global_asax itself, so the pages only need the type to compile.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
