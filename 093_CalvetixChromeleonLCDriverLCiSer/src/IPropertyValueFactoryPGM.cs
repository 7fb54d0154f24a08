/*
 * Declares what a converter from one time-program PGM entry into an internal property value must
 * offer: a check on the command type and a Create method.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    /// <summary>
    /// TimeProgram形式のPGMから、内部PropertyValueに変更するクラスが持つIFを定義
    /// </summary>
    public interface IPropertyValueFactoryPGM
    {
        /// <summary>
        /// Reports whether this implementation accepts the given command type string.
        /// </summary>
        bool CheckCommandType(string commandType);

        /// <summary>
        /// Builds the internal property value from one time-program entry, with the resource
        /// descriptions passed in alongside it.
        /// </summary>
        IPropertyValueInternal Create(IUCResourceDescriptions descriptions, TimeProgramData timeProgramData);
    }
}
