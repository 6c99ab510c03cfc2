// Stand-in for Entitas' Feature (the library is not rebuilt; see README): a named system list, without the editor's visual debugging.
public class Feature : Entitas.Systems
{
    public Feature(string _name)
    {
    }

    public Feature()
    {
    }
}
