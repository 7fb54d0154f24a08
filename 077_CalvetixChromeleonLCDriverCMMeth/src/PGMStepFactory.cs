/*
 * Creates step wrappers for the method being edited. The method creates a step for the given
 * symbol and editor component; a Wait command is preset to the parameter text "Ready". The step is
 * then wrapped with the given time and the ID converter. The new step is not placed in the method
 * here; PGMStepCollection.AddStep does that.
 */
using System;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class PGMStepFactory
    {
        Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod _method;
        Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditorComponent _editorComponent;
        SymbolToIDConverter _idConverter;


        public PGMStepFactory(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditorComponent editorComponent,
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditMethod method, SymbolToIDConverter idConverter)
        {
            this._editorComponent = editorComponent;
            this._method = method;
            this._idConverter = idConverter;

        }

        private void UpdateIfStepIsWait(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep step)
        {
            if (step.Symbol.Name != "Wait")
            {
                return;
            }

            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep cStep = step as Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep;
            // Wait steps that are not commands, or that have no parameters, are left unchanged.
            if (cStep == null ||
                cStep.Parameters == null ||
                cStep.Parameters.Count() <= 0)
            {
                return;
            }

            // Setting "Ready" lets PGMStep.IsWaitReady recognise the step, so AddTo places it in
            // the InjectPreparation stage.
            cStep.ParameterListExpression.Parse("Ready", false);
        }

        public PGMStep Create(Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol symbol, Dionex.Chromeleon.DDK.V2.Symbols.MethodTime methodTime)
        {
            // A null symbol yields null, and no step is created.
            if (symbol == null)
            {
                return null;
            }

            //Step オブジェクトを生成する
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep fStep = _method.CreateStep(symbol, _editorComponent);
            //Stepが"Wait"の場合、値を"Ready"をセットする
            this.UpdateIfStepIsWait(fStep);

            PGMStep outStep = new PGMStep(methodTime, fStep, _idConverter);
            return outStep;
        }
    }
}
