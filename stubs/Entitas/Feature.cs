// Stand-in for Entitas' Feature (the library is not rebuilt; see README): a named group of systems, run as Systems.
public class Feature : Entitas.Systems
{
    public Feature(string _name)
    {
    }

    public Feature()
    {
    }
}
