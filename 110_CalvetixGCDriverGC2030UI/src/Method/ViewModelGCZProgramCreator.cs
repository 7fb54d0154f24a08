/*
 * Decides which ID data items get a program view model, and builds that view model.
 * IsCorresponding accepts any IGCProgramData, and also the two collections whose IDs match the
 * AFT1 and AFT2 switching-program entries of the reference method data. Create builds
 * AftSwitchingProgramData for those two collections and ViewModelGCZProgram for any other
 * collection.
 */
using System.Collections.Generic;

using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Method;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class ViewModelGCZProgramCreator : IViewModelCreator
    {
        public ViewModelGCZProgramCreator(GCZMethodData idRefMethod)
        {
            _idRefMethod = idRefMethod;
        }

        public bool IsCorresponding(IIDData data)
        {
            bool isCorresponding = false;

            if (data is IGCProgramData)
            {
                isCorresponding = true;
            }
            else
            {
                IIDDataCollection collection = data as IIDDataCollection;
                if (collection != null)
                {
                    // Any other collection is not claimed.
                    if (collection.GetID() == _idRefMethod.AFTsMethod.AFT1Method.SwitchingPGM.GetID())
                    {
                        isCorresponding = true;
                    }
                    else if (collection.GetID() == _idRefMethod.AFTsMethod.AFT2Method.SwitchingPGM.GetID())
                    {
                        isCorresponding = true;
                    }
                }
            }

            return isCorresponding;
        }

        public List<string> GetRelatedIDs()
        {
            // If you need the request string of other ID to create ViewModel
            return new List<string>();
        }

        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            IIDDataCollection collection = data as IIDDataCollection;
            // Input that is not a collection yields null, including IGCProgramData that does not
            // implement IIDDataCollection.
            if (collection == null)
            {
                return null;
            }

            if (data.GetID() == _idRefMethod.AFTsMethod.AFT1Method.SwitchingPGM.GetID() ||
                data.GetID() == _idRefMethod.AFTsMethod.AFT2Method.SwitchingPGM.GetID())
            {
                return new AftSwitchingProgramData(collection);
            }
            
            // Every other collection, such as one accepted as IGCProgramData, gets the general
            // program view model.
            return new ViewModelGCZProgram(collection);
        }

        private GCZMethodData _idRefMethod;
    }
}
