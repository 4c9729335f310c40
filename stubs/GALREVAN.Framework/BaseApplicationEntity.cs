// Stand-in for the framework's base entity, which is not published: no file calls any of its members.
namespace GALREVAN.Framework.Entities
{
    /// <summary>
    /// Base class of the library's entities.
    /// </summary>
    public abstract class BaseApplicationEntity
    {
    }
}
