/*
 * Creates PGMStep objects for a target method. The method builds each step from a symbol and the
 * editor component; the step is adjusted if it is a Wait command, then wrapped with its time and
 * the shared ID converter.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class PGMStepFactory
    {
        private IEditMethod _method;
        private IEditorComponent _editorComponent;
        private SymbolToIDConverter _idConverter;

        public PGMStepFactory(IEditorComponent editorComponent, IEditMethod method, SymbolToIDConverter idConverter)
        {
            _editorComponent = editorComponent;
            _method = method;
            _idConverter = idConverter;
        }

        /// <summary>
        /// Only a command step whose symbol is named Wait and has at least one parameter gets its
        /// parameter list parsed from Ready. Any other step is left unchanged.
        /// </summary>
        private void UpdateIfStepIsWait(ISymbolStep step)
        {
            if (step.Symbol.Name != "Wait")
            {
                return;
            }
            ICommandStep command = step as ICommandStep;
            if (command == null)
            {
                return;
            }
            if (command.Parameters == null)
            {
                return;
            }
            if (command.Parameters.Count () <= 0)
            {
                return;
            }
            command.ParameterListExpression.Parse("Ready", false);
            return;
        }

        public PGMStep Create(ISymbol symbol, MethodTime time)
        {
            // A null symbol, such as a child looked up by a name that does not exist, yields null
            // instead of a step.
            if (symbol == null)
            {
                return null;
            }
            ISymbolStep symbolStep = _method.CreateStep(symbol, _editorComponent);
            UpdateIfStepIsWait(symbolStep);
            return new PGMStep(time, symbolStep, _idConverter);
        }
    }
}
