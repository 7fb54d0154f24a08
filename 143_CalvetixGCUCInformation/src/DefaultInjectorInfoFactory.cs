/*
 * Builds a fixed injector information tree for the IInjectorInfoFactory contract. Create takes one
 * location record from CreateLocationTypeWithoutDescription and attaches the list from
 * CreateInjectorDescriptions to it as an array. It then wraps that single location in an array on
 * a new UCInjectorInformation and returns it. Every call builds new objects, so a caller may
 * change the result without affecting later calls.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class DefaultInjectorInfoFactory : IInjectorInfoFactory
    {
        public IUCInjectorInfo Create()
        {
            List<UCInjectLocationType> injectLocations = new List<UCInjectLocationType>();

            UCInjectLocationType ucInjectLocationType = CreateLocationTypeWithoutDescription();
            List<UCInjectorDescription> injectorDescriptions = CreateInjectorDescriptions();

            // The location initializer leaves InjectorDescriptions unset, so this assignment is
            // needed; without it the array stays null.
            ucInjectLocationType.InjectorDescriptions = injectorDescriptions.ToArray();

            injectLocations.Add(ucInjectLocationType);

            UCInjectorInformation ucInjectorInformation = new UCInjectorInformation();
            ucInjectorInformation.InjectLocation = injectLocations.ToArray();

            return ucInjectorInformation;
        }

        private UCInjectLocationType CreateLocationTypeWithoutDescription()
        {
            return new UCInjectLocationType
            {
                MultiInjectSupport = true,
                LocationID = "Test_Inj",
                Name = "Test injector",
                AllInjectorsName = "Injector example"
            };
        }

        private List<UCInjectorDescription> CreateInjectorDescriptions()
        {
            List<UCInjectorDescription> ucInjectorDescriptions = new List<UCInjectorDescription>();

            UCInjectorDescription injectorDescriptionLine1 = new UCInjectorDescription();

            injectorDescriptionLine1.ID = "Test_Line1";
            injectorDescriptionLine1.Name = "Injector (Line1)";
            ucInjectorDescriptions.Add(injectorDescriptionLine1);

            return ucInjectorDescriptions;
        }
    }
}
