/*
 * Five request groups; names are lowercase, so ToString yields lowercase text.
 */
namespace Draderel.Marketplace.Ricardoshops
{
    public enum RicardoshopsRequestGroup
    {
        products,
        orderstatus,
        ordercancel,
        orderreturn,
        orderdelay
    }
}
