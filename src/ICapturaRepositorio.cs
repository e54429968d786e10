/*
 * Contract for a store that takes these records. The two material inserts report their outcome
 * through out parameters, an optional id and an error string, instead of return values.
 */
using Dalrazo.Captura.Api.CasosDeUso.Abstracciones.Recogida;

namespace Dalrazo.Captura.Api.Repositorios.Abstracciones
{
    public interface ICapturaRepositorio
    {
        IIntegracionCrea.integracion Integrar(string p_idexterno);
        void InsertarBono(Bono bono);
        void InsertarConsumo(ConsumoMaterial consumo, out int? idMat, out string error);
        void InsertarLoteMaterial(LoteMaterial loteMaterial, out int? idLote, out string error);
    }
}
