/*
 * Public-field record handed to InsertarLoteMaterial; every field is a string or nullable type, so
 * each defaults to null when left unset.
 */
namespace Dalrazo.Captura.Api.Repositorios.Abstracciones
{
    public class LoteMaterial
    {
        public string p_idDalrazo;
        public string p_lote;
        public string p_gaubic_cod;
        public decimal? p_c_uni1;
        public decimal? p_c_uni2;
        public string p_idlote;
        public int? p_idmat;
        public string p_mensaje_error;
    }
}
