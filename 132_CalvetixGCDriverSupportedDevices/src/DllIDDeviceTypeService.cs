/*
 * Classifies EDllID values by reading the DeviceInfo attribute on each enum member through
 * reflection. GetAttribute is the shared lookup. The three Is methods compare its DeviceType to
 * one category. The GetAll methods run every enum value through one of those checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.SupportedDevices
{
    public class DllIDDeviceTypeService
    {
        private DeviceInfoAttribute GetAttribute(EDllID dllID)
        {
            // ToString gives the member name for a defined value. An undefined number such as
            // (EDllID)99 yields "99", so GetField returns null, the call below throws, and the
            // catch turns that into null.
            string enumStr = dllID.ToString();

            var enumType = dllID.GetType();

            var fieldInfo = enumType.GetField(enumStr);

            DeviceInfoAttribute[] devInfoAtrs = null;
            try
            {
                devInfoAtrs = (DeviceInfoAttribute[])fieldInfo.GetCustomAttributes(typeof(DeviceInfoAttribute), false);
            }
            catch
            {
                return null;
            }

            // Members without the attribute, such as Other and NoUse, give an empty array, so null
            // comes back and every Is check answers false.
            return devInfoAtrs.FirstOrDefault();
        }

        public bool IsGC(EDllID dllID)
        {
            var attImp = GetAttribute(dllID);

            if (attImp == null)
            {
                return false;
            }

            return attImp.DeviceType == EExtDeviceType.GC;
        }

        public bool IsHSS(EDllID dllID)
        {
            var attImp = GetAttribute(dllID);

            if (attImp == null)
            {
                return false;
            }

            return attImp.DeviceType == EExtDeviceType.HSS;
        }

        public bool IsDetector(EDllID dllID)
        {
            var attImp = GetAttribute(dllID);

            if (attImp == null)
            {
                return false;
            }

            return attImp.DeviceType == EExtDeviceType.Detector;
        }

        private List<EDllID> GetAllID()
        {
            List<EDllID> result = new List<EDllID>();

            // Enum.GetValues lists members in order of their numeric value, so each result list
            // keeps that order.
            foreach (var loopObj in Enum.GetValues(typeof (EDllID)))
            {
                if (loopObj is EDllID)
                {
                    result.Add((EDllID)loopObj);
                }
            }

            return result;
        }

        public List<EDllID> GetAllHSSID()
        {
            return GetAllID().FindAll(one => IsHSS(one));
        }

        public List<EDllID> GetAllGCID()
        {
            return GetAllID().FindAll(one => IsGC(one));
        }

        public List<EDllID> GetAllDetectorID()
        {
            // With EDllID as it stands, no member is tagged Detector, so this returns an empty
            // list.
            return GetAllID().FindAll(one => IsDetector(one));
        }
    }
}
