/*
 * Declares the result type Integrar fills with the new id.
 */
namespace Dalrazo.Captura.Api.CasosDeUso.Abstracciones.Recogida
{
    public interface IIntegracionCrea
    {
        public class integracion
        {
            public string p_idDalrazo;
        }
    }
}
