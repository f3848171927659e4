/*
 * An empty class with no table attribute or mapped columns.
 */
using SqlSugar;

namespace QuanoVio.CephNex.LocalEntity
{
    public class SyncTable
    {
    }
}
