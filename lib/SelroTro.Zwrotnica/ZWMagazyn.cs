
/*
 * Returns a branch's main magazine number; the unboxing cast throws when no matching row exists,
 * because ZwrocWartosc then returns null.
 */
namespace SelroTro.Zwrotnica
{
    public class ZWMagazyn
    {
        public int ZwrocGlownyMagazynFilii(int filiaId)
        {
            return (int)ZWBaza.ZwrocWartosc("select nr_magazynu from magazyn where filia_id = @p0 and glowny", filiaId);
        }
    }
}
