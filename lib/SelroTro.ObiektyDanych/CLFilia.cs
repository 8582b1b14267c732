/*
 * Immutable pair of branch id and short name, built by CLListaFilii from the filia table.
 */
namespace SelroTro.ObiektyDanych
{
    public class CLFilia
    {
        public int FiliaId { get; }
        public string Skrot { get; }

        public CLFilia(int filiaId, string skrot)
        {
            FiliaId = filiaId;
            Skrot = skrot;
        }
    }
}
