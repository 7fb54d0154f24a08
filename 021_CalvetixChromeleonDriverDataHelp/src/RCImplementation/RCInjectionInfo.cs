/*
 * Holds injection data: a current and a next injection record, plus an optional array of
 * per-injector entries. The Injection and NextInjection setters copy field values into
 * RCInjectionType objects owned by this instance, rather than keeping the caller's object. Clone
 * and Copy duplicate those records field by field. The Injectors array, by contrast, is duplicated
 * as a new array holding the same element references, so a copy shares its injector entries with
 * the source.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    /// <summary>
    /// Implements both the injection-info and the single-injector interface, so its own Injection,
    /// NextInjection and InjectorTypeID also serve the injector role.
    /// </summary>
    public class RCInjectionInfo : IUCInjectionInfo, IUCInjectorType
    {
        RCInjectionType _injection;
        RCInjectionType _nextInjection;

        /// <summary>
        /// Starts with an empty current injection and no next injection, no injectors, and an empty
        /// InjectorTypeID.
        /// </summary>
        public RCInjectionInfo()
        {
            _injection = new RCInjectionType();
            _nextInjection = null;
            Injectors = null;
            InjectorTypeID = string.Empty;
        }

        /// <summary>
        /// Wraps one injector in a one-element array. A null argument makes the array constructor
        /// throw when it reads InjectorTypeID.
        /// </summary>
        public RCInjectionInfo(IUCInjectorType injectionType)
            : this(new IUCInjectorType[] { injectionType })
        {
        }

        /// <summary>
        /// Builds one RCInjectorType per given injector. This constructor does not chain to the
        /// default one, so _injection and InjectorTypeID stay null, and the Injection getter
        /// returns null until it is set.
        /// </summary>
        public RCInjectionInfo(IUCInjectorType[] injectionType)
        {
            if (injectionType != null)
            {
                Injectors = new IUCInjectorType[injectionType.Length];
                for (int cnt = 0; cnt < injectionType.Length; cnt++)
                {
                    Injectors[cnt] = new RCInjectorType();
                    Injectors[cnt].InjectorTypeID = injectionType[cnt].InjectorTypeID;
                    // RCInjectorType stores this injection by reference, so it is shared with the
                    // source rather than copied.
                    Injectors[cnt].Injection = injectionType[cnt].Injection;
                    Injectors[cnt].NextInjection = injectionType[cnt].NextInjection;
                }
            }
            else
            {
                Injectors = null;
            }
        }

        public IUCInjectorType[] Injectors
        {
            get;
            set;
        }

        public IUCInjectionType Injection
        {
            get
            {
                return _injection;
            }
            set
            {
                // The backing record is created on the first set whenever it is null. Later sets
                // overwrite its fields in place, so any object already returned by the getter sees
                // the new values. A null value throws a NullReferenceException.
                if (_injection == null) _injection = new RCInjectionType();
                _injection.InjectionVial = value.InjectionVial;
                _injection.InjectionVolume = value.InjectionVolume;
                _injection.OnSampleIDMismatch = value.OnSampleIDMismatch;
                _injection.SampleID = value.SampleID;
                _injection.VolumeSpecified = value.VolumeSpecified;
                return;
            }
        }

        public string InjectorTypeID { get; set; }

        /// <summary>
        /// Like Injection, the setter copies fields into its own object, made on the first set.
        /// </summary>
        public IUCInjectionType NextInjection
        {
            get
            {
                return _nextInjection;
            }
            set
            {
                if (_nextInjection == null) _nextInjection = new RCInjectionType();
                _nextInjection.InjectionVial = value.InjectionVial;
                _nextInjection.InjectionVolume = value.InjectionVolume;
                _nextInjection.OnSampleIDMismatch = value.OnSampleIDMismatch;
                _nextInjection.SampleID = value.SampleID;
                _nextInjection.VolumeSpecified = value.VolumeSpecified;
                return;
            }
        }

        /// <summary>
        /// Clone deep-copies both records but copies Injectors shallowly. InjectorTypeID is not
        /// carried over, so the clone keeps the empty string from the default constructor. A source
        /// whose _injection is null still yields a clone with an empty record, not null.
        /// </summary>
        public RCInjectionInfo Clone()
        {
            // clone members
            RCInjectionInfo info = new RCInjectionInfo();

            if (_injection != null)
            {
                info._injection = _injection.Clone();
            }

            if (_nextInjection != null)
            {
                info._nextInjection = _nextInjection.Clone();

            }

            if (this.Injectors != null)
            {
                info.Injectors = new IUCInjectorType[this.Injectors.Length];
                this.Injectors.CopyTo(info.Injectors, 0);
            }

            return info;
       }
     
        /// <summary>
        /// Unlike Clone, Copy mirrors nulls: a null record or array in the source becomes null
        /// here. This object's InjectorTypeID is left unchanged.
        /// </summary>
        public void Copy(RCInjectionInfo source)
        {
            if (source._injection != null)
            {
                _injection = source._injection.Clone();
            }
            else
            {
                _injection = null;
            }
            if (source._nextInjection != null)
            {
                _nextInjection = source._nextInjection.Clone();
            }
            else
            {
                _nextInjection = null;
            }
            if (source.Injectors != null)
            {
                this.Injectors = new IUCInjectorType[source.Injectors.Length];
                source.Injectors.CopyTo(this.Injectors, 0);
            }
            else
            {
                this.Injectors = null;
            }
        }

    }

    /// <summary>
    /// Holds one injection's data. Clone and Copy transfer all five properties.
    /// </summary>
    public class RCInjectionType : IUCInjectionType
    {
        public string InjectionVial { get; set; }
        public double InjectionVolume { get; set; }
        public string OnSampleIDMismatch { get; set; }
        public string SampleID { get; set; }
        public bool VolumeSpecified { get; set; }

        public RCInjectionType Clone()
        {
            RCInjectionType rcInjectionInfo = new RCInjectionType();
            rcInjectionInfo.InjectionVial = this.InjectionVial;
            rcInjectionInfo.InjectionVolume = this.InjectionVolume;
            rcInjectionInfo.SampleID = this.SampleID;
            rcInjectionInfo.OnSampleIDMismatch = this.OnSampleIDMismatch;
            rcInjectionInfo.VolumeSpecified = this.VolumeSpecified;
            return rcInjectionInfo;
        }
        
        public void Copy(RCInjectionType source)
        {
            this.InjectionVial = source.InjectionVial;
            this.InjectionVolume = source.InjectionVolume;
            this.SampleID = source.SampleID;
            this.OnSampleIDMismatch = source.OnSampleIDMismatch;
            this.VolumeSpecified = source.VolumeSpecified;
        }
    }

    /// <summary>
    /// Holds its injection references directly, with no copying, unlike the setters of
    /// RCInjectionInfo.
    /// </summary>
    public class RCInjectorType : IUCInjectorType
    {
        public IUCInjectionType Injection { get; set; }
        public string InjectorTypeID { get; set; }
        public IUCInjectionType NextInjection { get; set; }
    }
}
