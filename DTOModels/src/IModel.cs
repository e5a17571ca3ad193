/*
 * Contracts for items keyed by an integer Id, and for viewable items that add a name and
 * description.
 */
namespace DTO.Models
{
    public interface IModelItem
    {
        int Id { get; }
    }

    public interface IViewItem : IModelItem
    {
        string Name { get; }
        string Description { get; }
    }
}
