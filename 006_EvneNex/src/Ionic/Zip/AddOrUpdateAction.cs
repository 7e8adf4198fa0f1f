/*
 * Tells whether an add may also update an existing item.
 */
namespace Ionic.Zip
{
    internal enum AddOrUpdateAction
    {
        AddOnly,
        AddOrUpdate
    }
}
