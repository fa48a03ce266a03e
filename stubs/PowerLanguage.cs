// Stand-in for the host's two interfaces that the managed slots hold; the helpers call no member.
namespace PowerLanguage
{
    public interface IDataLoader { }
    public interface IDataLoaderResult { }
}
