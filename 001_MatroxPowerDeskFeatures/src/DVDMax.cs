/*
 * Wraps one feature instance of the DVDMax feature group on an attached adapter, plus four nested
 * appliers that stage attribute changes for its source or destination outputs. The static members
 * forward each query to the Feature base with FeatureGroup.DVDMax filled in, and rewrap the
 * Feature objects it returns as DVDMax instances. Each applier is made from a DVDMax and one or
 * more outputs. At creation it builds one Set...Attributes escape bound to the adapter's
 * SafeDisplay name, the feature handle and the outputs' index flags. Setters record values in that
 * escape and mark the applier dirty, while capability lists and current values always come from
 * freshly built query escapes. Staged values reach the adapter only through the IAttributesApplier
 * Test and Apply calls, so a caller must hold the applier as an IAttributesApplier to commit.
 */
using System;
using System.Collections;

using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Settings;

namespace Matrox.PowerDesk.Features
{
    /// <summary>
    /// A Feature tied to FeatureGroup.DVDMax: the handle constructor rejects a handle of any other
    /// group, and the combination constructor passes the group to the base.
    /// </summary>
    public class DVDMax: Feature
    {
        /// <summary>
        /// The new modifier hides the base static of the same signature, so a call written as
        /// DVDMax.IsSupported() binds here at compile time while Feature.IsSupported() still
        /// reaches the base; this version only fixes the group to DVDMax.
        /// </summary>
        public static new bool IsSupported()
        {
            return Feature.IsSupported(FeatureGroup.DVDMax);
        }

        /// <summary>
        /// Same forwarding as the parameterless form, with the answer limited to one adapter.
        /// </summary>
        public static new bool IsSupported(AttachedAdapter adapter)
        {
            return Feature.IsSupported(FeatureGroup.DVDMax, adapter);
        }

        /// <summary>
        /// Whether the dual-head video playback that the callers then ask for can run on the adapter.
        /// </summary>
        public static bool IsSupported(Devices.IPowerDeskCompatibleAdapter adapter)
        {
            // The cast needs the object to be an AttachedAdapter; any other implementation of the
            // interface throws InvalidCastException here. The answer comes from DVDMaxDualHead,
            // not from the Feature base.
            return DVDMaxDualHead.IsSupported((AttachedAdapter)adapter);
        }

        /// <summary>
        /// Whether DVDMax would be available in the given desktop layout.
        /// </summary>
        public static bool IsSupported(Devices.IPowerDeskCompatibleAdapter adapter, DisplaySetup setup)
        {
            // Passes the layout to the base check, so the answer is for that setup rather than the
            // current one; the same AttachedAdapter cast rule applies.
            return Feature.IsSupported(FeatureGroup.DVDMax, (AttachedAdapter)adapter, setup);
        }

        public static new SourceCombination[] GetAllSupportedSourceCombinations()
        {
            // Forwards with the group fixed and no adapter given, so no single adapter limits the
            // result.
            return Feature.GetAllSupportedSourceCombinations(FeatureGroup.DVDMax);
        }

        public static new SourceCombination[] GetAllSupportedSourceCombinations(AttachedAdapter adapter)
        {
            return Feature.GetAllSupportedSourceCombinations(FeatureGroup.DVDMax, adapter);
        }

        /// <summary>
        /// Destination combinations depend on the chosen sources, so a caller picks sources from
        /// GetAllSupportedSourceCombinations first and passes one here.
        /// </summary>
        public static new DestinationCombination[] GetAllSupportedDestinationCombinations(AttachedAdapter adapter, SourceCombination sources)
        {
            return Feature.GetAllSupportedDestinationCombinations(FeatureGroup.DVDMax, adapter, sources);
        }

        /// <summary>
        /// Forwards to the base check with the group fixed to DVDMax; the result is for this
        /// adapter only.
        /// </summary>
        public static new bool IsSourceCombinationValid(AttachedAdapter adapter, SourceCombination sources)
        {
            return Feature.IsSourceCombinationValid(FeatureGroup.DVDMax, adapter, sources);
        }

        public static new bool IsDestinationCombinationValid(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations)
        {
            return Feature.IsDestinationCombinationValid(FeatureGroup.DVDMax, adapter, sources, destinations);
        }

        public static new bool IsHandleValid(AttachedAdapter adapter, int handle)
        {
            // Starts false so that a handle the base rejects, or one owned by another feature
            // group, gives false rather than an exception.
            bool valid = false;

            if (Feature.IsHandleValid(adapter, handle))
            {
                // A Feature is only built after the base check accepted the handle, and it serves
                // just to read Feature_ID.
                Feature feature = new Feature(adapter, handle);
                valid = feature.Feature_ID == FeatureGroup.DVDMax;
            }

            return valid;
        }

        public static new bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle)
        {
            // Unlike IsHandleValid, an unknown or non-DVDMax handle is an error here, not a false
            // result, so callers must validate first if they want a plain answer.
            if (!DVDMax.IsHandleValid(adapter, handle))
            {
                throw new ArgumentException("Invalid handle", "handle");
            }

            return Feature.IsRunningInstanceHandle(adapter, handle);
        }

        public static new DVDMax[] GetAllInstances()
        {
            // Each base Feature is rewrapped through the handle constructor, which rechecks
            // Feature_ID and throws on a mismatch; no instances gives an empty array.
            ArrayList a = new ArrayList();

            foreach (Feature f in Feature.GetAllInstances(FeatureGroup.DVDMax))
            {
                a.Add(new DVDMax(f.Adapter, f.Handle));
            }

            // ToArray with typeof(DVDMax) builds a DVDMax[] at runtime, which is what lets the
            // cast succeed.
            return (DVDMax[])a.ToArray(typeof(DVDMax));
        }

        public static new DVDMax[] GetAllInstances(AttachedAdapter adapter)
        {
            // Same rewrapping as GetAllInstances(), with the base list limited to one adapter.
            ArrayList a = new ArrayList();

            foreach (Feature f in Feature.GetAllInstances(FeatureGroup.DVDMax, adapter))
            {
                a.Add(new DVDMax(f.Adapter, f.Handle));
            }

            return (DVDMax[])a.ToArray(typeof(DVDMax));
        }

        public static new DVDMax[] GetAllRunningInstances()
        {
            // Only instances the base reports as running are wrapped; each still passes the
            // Feature_ID check in the handle constructor.
            ArrayList a = new ArrayList();

            foreach (Feature f in Feature.GetAllRunningInstances(FeatureGroup.DVDMax))
            {
                a.Add(new DVDMax(f.Adapter, f.Handle));
            }

            return (DVDMax[])a.ToArray(typeof(DVDMax));
        }

        public static new DVDMax[] GetAllRunningInstances(AttachedAdapter adapter)
        {
            // Running instances on one adapter only, rewrapped the same way.
            ArrayList a = new ArrayList();

            foreach (Feature f in Feature.GetAllRunningInstances(FeatureGroup.DVDMax, adapter))
            {
                a.Add(new DVDMax(f.Adapter, f.Handle));
            }

            return (DVDMax[])a.ToArray(typeof(DVDMax));
        }

        #region Class Constructors
        /// <summary>
        /// Basic ctor - Creates a DVDMax instance invalid for running the feature.
        /// </summary>
        /// <param name="adapter">Adapter to create the feature on.</param>
        /// <param name="handle">Handle to an existing DVDMax feature.</param>
        public DVDMax(AttachedAdapter adapter, int handle) : base(adapter, handle)
        {
            // Runs after the base constructor has set up the feature for the handle; a handle of
            // another group becomes ArgumentException, so no DVDMax built this way carries a
            // foreign Feature_ID.
            if (base.Feature_ID != FeatureGroup.DVDMax)
            {
                throw new ArgumentException("Invalid handle");
            }
        }

        /// <summary>
        /// Advanced DVDMAX constructor - Creates a DVDMax instance valid for running the feature.
        /// </summary>
        /// <param name="adapter">Adapter to create the feature on.</param>
        /// <param name="sources">Combination of sources.</param>
        /// <param name="destinations">Combination of destinations.</param>
        public DVDMax(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations) : base(FeatureGroup.DVDMax, adapter, sources, destinations)
        {
        }
        #endregion
                
        #region Public Methods
        /// <summary>
        /// Advanced DVDMax SourceAttributes Getter - Returns the Attributes applier for  a source
        /// attached to the DVDMax feature instance.
        /// </summary>
        public DVDMax.SourceAttributes GetSourceAttributes(AttachedOutput source)
        {
            // Each call builds a new applier with its own staged values and dirty flag; two
            // appliers for the same source share nothing.
            return DVDMax.SourceAttributes.FromDVDMaxSource(this, source);
        }

        /// <summary>
        /// Advanced DVDMax MultipleSourcesAttributes Getter - Returns the Attributes applier for  a 
        /// set of sources attached to the DVDMax feature instance.
        /// </summary>
        public DVDMax.MultipleSourcesAttributes GetMultipleSourcesAttributes(AttachedOutput[] sources)
        {
            // Null or empty arrays are rejected by the factory; every listed source is covered by
            // one staged escape.
            return DVDMax.MultipleSourcesAttributes.FromDVDMaxSources(this, sources);
        }

        /// <summary>
        /// Advanced DVDMax DestinationAttributes Getter - Returns the Attributes applier 
        /// for a destination attached to the DVDMax feature instance.
        /// </summary>
        public DVDMax.DestinationAttributes GetDestinationAttributes(Output destination)
        {
            // Each call builds a new destination applier with its own staged values and dirty
            // flag.
            return DVDMax.DestinationAttributes.FromDVDMaxDestination(this, destination);
        }

        /// <summary>
        /// Advanced DVDMax MultipleDestinationsAttributes Getter - Returns the Attributes applier 
        /// for a set of destinations attached to the DVDMax feature instance.
        /// </summary>
        public DVDMax.MultipleDestinationsAttributes GetMultipleDestinationsAttributes(Output[] destinations)
        {
            // Null or empty arrays are rejected; the whole set is staged and applied together.
            return DVDMax.MultipleDestinationsAttributes.FromDVDMaxDestinations(this, destinations);
        }
        #endregion

        /// <summary>
        /// Stages attribute changes for one source output; reads query the adapter directly, writes
        /// go into attrs until Apply.
        /// </summary>
        public class SourceAttributes : IAttributesApplier
        {
            #region Members
            /// <summary>
            /// Set true by any attribute setter and cleared by Apply; readable only through
            /// IAttributesApplier.Dirty.
            /// </summary>
            private bool dirty = false;

            /// <summary>
            /// The single source this applier was made for; its Index keys the value queries and it
            /// feeds the index flags for the capability queries.
            /// </summary>
            private AttachedOutput output;
            private DVDMax dvdMax;

            /// <summary>
            /// Staging escape bound at creation to the display name, the feature handle and this
            /// source's index flags; Test, Apply and Reset all act on it.
            /// </summary>
            private Matrox.PowerDesk.Escapes.SetDVDMaxSourcesAttributes attrs;
            #endregion

            public static DVDMax.SourceAttributes FromDVDMaxSource(DVDMax dvdMax, AttachedOutput source)
            {
                // Both arguments are checked before anything is built, so a failed call leaves no
                // partial applier.
                if (dvdMax == null)
                {
                    throw new ArgumentNullException("dvdMax");
                }
                if (source == null)
                {
                    throw new ArgumentNullException("source");
                }

                SourceAttributes instance = new SourceAttributes();

                instance.dvdMax = dvdMax;
                instance.output = source;

                // GetIndexFlagsFromOutputs takes an array, so the single source is wrapped in a
                // one-element array to compute its flags.
                AttachedOutput[] s = new AttachedOutput[1];
                s[0] = source;

                // The escape is built once here and never rebuilt, so the source it targets is
                // fixed for this applier's lifetime.
                instance.attrs = new SetDVDMaxSourcesAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, SourceCombination.GetIndexFlagsFromOutputs(s));

                return instance;
            }

            /// <summary>
            /// Every read issues a new FindFeatureSourceSupportedAttributes query for this one
            /// source and decodes its bit mask, so the list is as of call time.
            /// </summary>
            public DVDMaxSourceAttribute[] Supported
            {
                get
                {
                    AttachedOutput[] sources = new AttachedOutput[1];
                    sources[0] = output;

                    FindFeatureSourceSupportedAttributes supported = new FindFeatureSourceSupportedAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, SourceCombination.GetIndexFlagsFromOutputs(sources));

                    ArrayList list = new ArrayList();

                    // FindFeatureSourceSupportedAttributes returns bit flags for the supported attributes,
                    // need to convert back to a strong type.
                    if ((supported.SupportedAttributes & (int)DVDMaxSourceAttribute.PreserveCropping) == (int)DVDMaxSourceAttribute.PreserveCropping)
                    {
                        list.Add(DVDMaxSourceAttribute.PreserveCropping);
                    }

                    // Each flag is tested by masking and comparing with the flag itself, so a flag
                    // spanning several bits counts only when all its bits are set. For example, a
                    // mask holding the PreserveCropping and SyncMethod bits yields
                    // [PreserveCropping, SyncMethod]; the order comes from these checks, not the
                    // bit values.
                    if ((supported.SupportedAttributes & (int)DVDMaxSourceAttribute.PreserveAspectRatio) == (int)DVDMaxSourceAttribute.PreserveAspectRatio)
                    {
                        list.Add(DVDMaxSourceAttribute.PreserveAspectRatio);
                    }


                    if ((supported.SupportedAttributes & (int)DVDMaxSourceAttribute.SyncMethod) == (int)DVDMaxSourceAttribute.SyncMethod)
                    {
                        list.Add(DVDMaxSourceAttribute.SyncMethod);
                    }

                    // A mask with none of the three flags gives an empty array, and any other bits
                    // are ignored.
                    return (DVDMaxSourceAttribute[])list.ToArray(typeof(DVDMaxSourceAttribute));
                }
            }

            /// <summary>
            /// Same decoding as Supported but against FindFeatureSourcesAdjustableAttributes, so an
            /// attribute can be readable yet refuse writes.
            /// </summary>
            public DVDMaxSourceAttribute[] Adjustables
            {
                get
                {
                    AttachedOutput[] sources = new AttachedOutput[1];
                    sources[0] = output;

                    // Queried with the same single-source flags as Supported, on every read.
                    FindFeatureSourcesAdjustableAttributes adjustable = new FindFeatureSourcesAdjustableAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, SourceCombination.GetIndexFlagsFromOutputs(sources));

                    ArrayList list = new ArrayList();

                    // FindFeatureSourcesAdjustableAttributes returns bit flags for the adjustable attributes,
                    // need to convert back to a strong type.
                    if ((adjustable.AdjustableAttributes & (int)DVDMaxSourceAttribute.PreserveCropping) == (int)DVDMaxSourceAttribute.PreserveCropping)
                    {
                        list.Add(DVDMaxSourceAttribute.PreserveCropping);
                    }

                    if ((adjustable.AdjustableAttributes & (int)DVDMaxSourceAttribute.PreserveAspectRatio) == (int)DVDMaxSourceAttribute.PreserveAspectRatio)
                    {
                        list.Add(DVDMaxSourceAttribute.PreserveAspectRatio);
                    }


                    if ((adjustable.AdjustableAttributes & (int)DVDMaxSourceAttribute.SyncMethod) == (int)DVDMaxSourceAttribute.SyncMethod)
                    {
                        list.Add(DVDMaxSourceAttribute.SyncMethod);
                    }

                    return (DVDMaxSourceAttribute[])list.ToArray(typeof(DVDMaxSourceAttribute));
                }
            }

            /// <summary>
            /// Reads and writes use different checks: the getter needs the attribute in Supported,
            /// the setter needs it in Adjustables, and each check issues its own adapter query.
            /// </summary>
            public bool PreserveCropping
            {
                get
                {
                    if (!this.IsSupported(DVDMaxSourceAttribute.PreserveCropping))
                    {
                        throw new InvalidOperationException("PreserveCropping not supported");
                    }

                    // The value comes from a fresh GetDVDMaxSourceAttributes query keyed by
                    // output.Index; the getter never reads the staged attrs.
                    GetDVDMaxSourceAttributes attrs = new GetDVDMaxSourceAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, output.Index);
                    return attrs.PreserveCropping;
                }
                set
                {
                    if (!this.IsAdjustable(DVDMaxSourceAttribute.PreserveCropping))
                    {
                        throw new InvalidOperationException("PreserveCropping not adjustable");
                    }

                    // Only staged in attrs; nothing reaches the adapter until Apply runs through
                    // the IAttributesApplier interface.
                    this.attrs.PreserveCropping = value;
                    this.dirty = true;
                }
            }

            /// <summary>
            /// The escape holds this as an int and the enum is cast on the way in and out; a cast
            /// to an enum does not check the value, so an int outside the named members passes
            /// through unchanged.
            /// </summary>
            public DVDMaxPreserveAspectRatioMethod PreserveAspectRatio
            {
                get
                {
                    if (!this.IsSupported(DVDMaxSourceAttribute.PreserveAspectRatio))
                    {
                        throw new InvalidOperationException("PreserveAspectRatio not supported");
                    }

                    // Read fresh from the adapter, as in PreserveCropping, not from the staged
                    // value.
                    GetDVDMaxSourceAttributes attrs = new GetDVDMaxSourceAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, output.Index);
                    return (DVDMaxPreserveAspectRatioMethod)attrs.PreserveAspectRatio;
                }
                set
                {
                    if (!this.IsAdjustable(DVDMaxSourceAttribute.PreserveAspectRatio))
                    {
                        throw new InvalidOperationException("PreserveAspectRatio not adjustable");
                    }

                    // Stored as the enum's int value in the staging escape, and dirty is raised so
                    // the applier reports pending work.
                    this.attrs.PreserveAspectRatio = (int)value;
                    this.dirty = true;
                }
            }

            /// <summary>
            /// Same pattern as PreserveAspectRatio: Supported gates the read, Adjustables gates the
            /// write, and the int is cast to the enum without a range check.
            /// </summary>
            public DVDMaxSyncMethod SyncMethod
            {
                get
                {
                    if (!this.IsSupported(DVDMaxSourceAttribute.SyncMethod))
                    {
                        throw new InvalidOperationException("SyncMethod not supported");
                    }

                    GetDVDMaxSourceAttributes attrs = new GetDVDMaxSourceAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, output.Index);
                    return (DVDMaxSyncMethod)attrs.SyncMethod;
                }
                set
                {
                    if (!this.IsAdjustable(DVDMaxSourceAttribute.SyncMethod))
                    {
                        throw new InvalidOperationException("SyncMethod not adjustable");
                    }
                    this.attrs.SyncMethod = (int)value;
                    this.dirty = true;
                }
            }

            /// <summary>
            /// Verifies if the requested DVDMaxSourceAttribute is supported.
            /// </summary>
            /// <param name="attribute">Attribute to check for support.</param>
            /// <returns>True if the attribute is supported. False otherwise.</returns>
            public bool IsSupported(DVDMaxSourceAttribute attribute)
            {
                // Linear scan over Supported, which queries the adapter once per call, so checking
                // several attributes costs one query each.
                foreach (DVDMaxSourceAttribute supportedAttribute in this.Supported)
                {
                    if (supportedAttribute == attribute)
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Verifies if the requested DVDMaxSourceAttribute is adjustable.
            /// </summary>
            /// <param name="attribute">Attribute to check for adjustability.</param>
            /// <returns>True if the attribute is adjustable. False otherwise.</returns>
            public bool IsAdjustable(DVDMaxSourceAttribute attribute)
            {
                // Same scan over Adjustables; each setter call triggers one such query before it
                // stages anything.
                foreach (DVDMaxSourceAttribute adjustableAttribute in this.Adjustables)
                {
                    if (adjustableAttribute == attribute)
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Explicit interface members are reachable only through an IAttributesApplier
            /// reference, not through a SourceAttributes variable.
            /// </summary>
            bool IAttributesApplier.Dirty
            {
                get
                {
                    return this.dirty;
                }
            }

            bool IAttributesApplier.Test(out CompletionTask[] tasks)
            {
                bool r = false;

                // Test runs the staged values through the escape without clearing dirty, so a
                // later Apply still sees the applier as pending.
                r = this.attrs.Test();

                // Completion tasks are read from the escape after the call and tied to the
                // adapter's SafeDisplay; they are built even when Test returns false.
                tasks = CompletionTask.FromTaskData(this.dvdMax.Adapter.SafeDisplay, this.attrs.CompletionTasks);

                return r;
            }

            bool IAttributesApplier.Reset()
            {
                return this.attrs.Reset();
            }

            bool IAttributesApplier.Apply(out CompletionTask[] tasks)
            {
                bool r = false;

                // Sends the staged values through the escape; the completion tasks are collected
                // afterwards in the same way as for Test.
                r = this.attrs.Apply();

                tasks = CompletionTask.FromTaskData(this.dvdMax.Adapter.SafeDisplay, this.attrs.CompletionTasks);
                // Dirty is cleared after Apply whatever it returned, so the flag tracks setter
                // calls since the last Apply attempt.
                this.dirty = false;

                return r;
            }
        }

        /// <summary>
        /// Stages one set of source attributes for several sources at once; unlike SourceAttributes
        /// it has only setters and Adjustables, so values cannot be read back through it.
        /// </summary>
        public class MultipleSourcesAttributes : IAttributesApplier
        {
            #region Members
            /// <summary>
            /// Raised by any setter and cleared by Apply, as in SourceAttributes.
            /// </summary>
            private bool dirty = false;

            /// <summary>
            /// Kept by reference, not copied: Adjustables recomputes flags from this array on each
            /// read, while attrs keeps the flags computed at creation.
            /// </summary>
            private AttachedOutput[] outputs;
            private DVDMax dvdMax;

            private Matrox.PowerDesk.Escapes.SetDVDMaxSourcesAttributes attrs;
            #endregion

            public static DVDMax.MultipleSourcesAttributes FromDVDMaxSources(DVDMax dvdMax, AttachedOutput[] sources)
            {
                if (dvdMax == null)
                {
                    throw new ArgumentNullException("dvdMax");
                }
                if (sources == null)
                {
                    throw new ArgumentNullException("sources");
                }
                // An empty array is rejected before any escape is built, so no applier ever
                // targets an empty source set.
                if (sources.Length == 0)
                {
                    throw new ArgumentException("Empty sources array");
                }

                DVDMax.MultipleSourcesAttributes instance = new DVDMax.MultipleSourcesAttributes();

                instance.dvdMax = dvdMax;
                instance.outputs = sources;

                // One escape covers all sources together, using their combined index flags.
                instance.attrs = new SetDVDMaxSourcesAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, SourceCombination.GetIndexFlagsFromOutputs(sources));

                return instance;
            }

            public DVDMaxSourceAttribute[] Adjustables
            {
                get
                {
                    // Adjustability is asked for the whole set in a single query, so the result is
                    // what the adapter reports for that combination, not for each source alone.
                    FindFeatureSourcesAdjustableAttributes adjustable = new FindFeatureSourcesAdjustableAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, SourceCombination.GetIndexFlagsFromOutputs(outputs));

                    ArrayList list = new ArrayList();

                    // FindFeatureSourcesAdjustableAttributes returns bit flags for the adjustable attributes,
                    // need to convert back to a strong type.
                    if ((adjustable.AdjustableAttributes & (int)DVDMaxSourceAttribute.PreserveCropping) == (int)DVDMaxSourceAttribute.PreserveCropping)
                    {
                        list.Add(DVDMaxSourceAttribute.PreserveCropping);
                    }

                    if ((adjustable.AdjustableAttributes & (int)DVDMaxSourceAttribute.PreserveAspectRatio) == (int)DVDMaxSourceAttribute.PreserveAspectRatio)
                    {
                        list.Add(DVDMaxSourceAttribute.PreserveAspectRatio);
                    }


                    if ((adjustable.AdjustableAttributes & (int)DVDMaxSourceAttribute.SyncMethod) == (int)DVDMaxSourceAttribute.SyncMethod)
                    {
                        list.Add(DVDMaxSourceAttribute.SyncMethod);
                    }

                    return (DVDMaxSourceAttribute[])list.ToArray(typeof(DVDMaxSourceAttribute));
                }
            }

            public bool PreserveCropping
            {
                set
                {
                    // The write is allowed only when the set as a whole reports the attribute as
                    // adjustable.
                    if (!this.IsAdjustable(DVDMaxSourceAttribute.PreserveCropping))
                    {
                        throw new InvalidOperationException("PreserveCropping not adjustable");
                    }

                    this.attrs.PreserveCropping = value;
                    this.dirty = true;
                }
            }

            public DVDMaxPreserveAspectRatioMethod PreserveAspectRatio
            {
                set
                {
                    if (!this.IsAdjustable(DVDMaxSourceAttribute.PreserveAspectRatio))
                    {
                        throw new InvalidOperationException("PreserveAspectRatio not adjustable");
                    }

                    // Stored as an int in the shared escape; the same value is staged for every
                    // source in the set.
                    this.attrs.PreserveAspectRatio = (int)value;
                    this.dirty = true;
                }
            }

            public DVDMaxSyncMethod SyncMethod
            {
                set
                {
                    // Same gate and staging as the other setters, with no range check on the enum
                    // value.
                    if (!this.IsAdjustable(DVDMaxSourceAttribute.SyncMethod))
                    {
                        throw new InvalidOperationException("SyncMethod not adjustable");
                    }
                    this.attrs.SyncMethod = (int)value;
                    this.dirty = true;
                }
            }

            /// <summary>
            /// Verifies if the requested DVDMaxSourceAttribute is adjustable.
            /// </summary>
            /// <param name="attribute">Attribute to check for adjustability.</param>
            /// <returns>True if the attribute is adjustable. False otherwise.</returns>
            public bool IsAdjustable(DVDMaxSourceAttribute attribute)
            {
                // Scans Adjustables, which queries the adapter for the combined set on each call.
                foreach (DVDMaxSourceAttribute adjustableAttribute in this.Adjustables)
                {
                    if (adjustableAttribute == attribute)
                    {
                        return true;
                    }
                }

                return false;
            }

            bool IAttributesApplier.Dirty
            {
                get
                {
                    return this.dirty;
                }
            }

            bool IAttributesApplier.Test(out CompletionTask[] tasks)
            {
                bool r = false;

                // Validates the staged values for all sources at once and leaves dirty untouched.
                r = this.attrs.Test();

                tasks = CompletionTask.FromTaskData(this.dvdMax.Adapter.SafeDisplay, this.attrs.CompletionTasks);

                return r;
            }

            bool IAttributesApplier.Reset()
            {
                return this.attrs.Reset();
            }

            bool IAttributesApplier.Apply(out CompletionTask[] tasks)
            {
                bool r = false;

                // Applies to all sources at once through the single escape.
                r = this.attrs.Apply();

                tasks = CompletionTask.FromTaskData(this.dvdMax.Adapter.SafeDisplay, this.attrs.CompletionTasks);
                // Cleared whatever Apply returned, as in SourceAttributes.
                this.dirty = false;

                return r;
            }
        }

        /// <summary>
        /// Per-destination counterpart of SourceAttributes: AspectRatio is staged through
        /// SetDVDMaxDestinationsAttributes, while OnTop acts on the feature stack at once without
        /// staging.
        /// </summary>
        public class DestinationAttributes : IAttributesApplier
        {
            #region Members
            private bool dirty = false;

            /// <summary>
            /// The single destination this applier was made for; its Index keys the AspectRatio
            /// read and the stack query for OnTop.
            /// </summary>
            private Output output;
            private DVDMax dvdMax;

            /// <summary>
            /// Staging escape bound at creation to the display name, the handle and this
            /// destination's flags.
            /// </summary>
            private Matrox.PowerDesk.Escapes.SetDVDMaxDestinationsAttributes attrs;
            #endregion

            public static DVDMax.DestinationAttributes FromDVDMaxDestination(DVDMax dvdMax, Output destination)
            {
                if (dvdMax == null)
                {
                    throw new ArgumentNullException("dvdMax");
                }
                // Both arguments are checked before anything is built.
                if (destination == null)
                {
                    throw new ArgumentNullException("destination");
                }

                DestinationAttributes instance = new DestinationAttributes();

                instance.dvdMax = dvdMax;
                instance.output = destination;

                // Wrapped in a one-element array because GetIndexFlagsFromOutputs takes an array.
                Output[] d = new Output[1];
                d[0] = destination;

                instance.attrs = new SetDVDMaxDestinationsAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, DestinationCombination.GetIndexFlagsFromOutputs(d));

                return instance;
            }

            public DVDMaxDestinationAttribute[] Supported
            {
                get
                {
                    Output[] destinations = new Output[1];
                    destinations[0] = output;

                    // A new query per read; only the AspectRatio bit is decoded, and other bits
                    // are ignored, so the result has at most one entry.
                    FindFeatureDestinationSupportedAttributes supported = new FindFeatureDestinationSupportedAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

                    ArrayList list = new ArrayList();

                    // FindFeatureDestinationSupportedAttributes returns bit flags for the supported attributes,
                    // need to convert back to a strong type.
                    if ((supported.SupportedAttributes & (int)DVDMaxDestinationAttribute.AspectRatio) == (int)DVDMaxDestinationAttribute.AspectRatio)
                    {
                        list.Add(DVDMaxDestinationAttribute.AspectRatio);
                    }

                    return (DVDMaxDestinationAttribute[])list.ToArray(typeof(DVDMaxDestinationAttribute));
                }
            }

            public DVDMaxDestinationAttribute[] Adjustables
            {
                get
                {
                    Output[] destinations = new Output[1];
                    destinations[0] = output;

                    // Same single-flag decoding against the adjustable mask for this destination.
                    FindFeatureDestinationsAdjustableAttributes adjustable = new FindFeatureDestinationsAdjustableAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

                    ArrayList list = new ArrayList();

                    // FindFeatureDestinationsAdjustableAttributes returns bit flags for the adjustable attributes,
                    // need to convert back to a strong type.
                    if ((adjustable.AdjustableAttributes & (int)DVDMaxDestinationAttribute.AspectRatio) == (int)DVDMaxDestinationAttribute.AspectRatio)
                    {
                        list.Add(DVDMaxDestinationAttribute.AspectRatio);
                    }

                    return (DVDMaxDestinationAttribute[])list.ToArray(typeof(DVDMaxDestinationAttribute));
                }
            }

            public DVDMaxAspectRatio AspectRatio
            {
                get
                {
                    // The read needs AspectRatio in Supported, which costs one adapter query
                    // before the value query.
                    if (!this.IsSupported(DVDMaxDestinationAttribute.AspectRatio))
                    {
                        throw new InvalidOperationException("AspectRatio not supported");
                    }

                    // Read fresh by output.Index; the staged attrs value is not consulted.
                    GetDVDMaxDestinationAttributes attrs = new GetDVDMaxDestinationAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, this.output.Index);
                    return (DVDMaxAspectRatio)attrs.AspectRatio;
                }
                set
                {
                    if (!this.IsAdjustable(DVDMaxDestinationAttribute.AspectRatio))
                    {
                        throw new InvalidOperationException("AspectRatio not adjustable");
                    }

                    // The enum is stored as an int without a range check, and dirty is raised
                    // until Apply.
                    this.attrs.AspectRatio = (int)value;
                    this.dirty = true;
                }
            }

            /// <summary>
            /// Not staged: get and set both talk to the adapter at once and neither touches dirty
            /// or attrs.
            /// </summary>
            public bool OnTop
            {
                get
                {
                    // Queries the feature stack for this destination's output; this code treats
                    // index 0 as the top.
                    Matrox.PowerDesk.Escapes.GetFeatureDestinationStack list = new GetFeatureDestinationStack(this.dvdMax.Adapter.SafeDisplay.Name, this.output.Index);

                    ArrayList instancesList = list.Features;

                    // ArrayList.IndexOf compares the boxed int handle with Equals, and a handle
                    // missing from the stack gives -1, so absence and any lower position both read
                    // as false.
                    return instancesList.IndexOf(this.dvdMax.Handle) == 0;
                }
                set
                {
                    // Assigning false returns without contacting the adapter; only true sends a
                    // request.
                    if (value == false)
                    {
                        return;
                    }

                    // Uses GetIndexFlagFromOutput for a single output; success means the returned
                    // DestinationsBroughtToTop equals that flag exactly.
                    Matrox.PowerDesk.Escapes.BringFeatureToTop bftt = new BringFeatureToTop(this.dvdMax.Adapter.SafeDisplay.Name, (uint)this.dvdMax.Handle, DestinationCombination.GetIndexFlagFromOutput(this.output));
                    if (bftt.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagFromOutput(this.output))
                    {
                        // Any other returned value throws ApplicationException; staged attributes
                        // and dirty are not affected.
                        throw new System.ApplicationException("Bringing feature to the top of the feature stack failed");
                    }
                }
            }

            /// <summary>
            /// Verifies if the requested DVDMaxDestinationAttribute is supported.
            /// </summary>
            /// <param name="attrib">Attribute to check for support.</param>
            /// <returns>True if the attribute is supported. False otherwise.</returns>
            public bool IsSupported(DVDMaxDestinationAttribute attrib)
            {
                // Scans Supported, one adapter query per call.
                foreach (DVDMaxDestinationAttribute supportedAttrib in this.Supported)
                {
                    if (supportedAttrib == attrib)
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Verifies if the requested DVDMaxDestinationAttribute is adjustable.
            /// </summary>
            /// <param name="attrib">Attribute to check for adjustability.</param>
            /// <returns>True if the attribute is adjustable. False otherwise.</returns>
            public bool IsAdjustable(DVDMaxDestinationAttribute attrib)
            {
                // Scans Adjustables, one adapter query per call; the AspectRatio setter relies on
                // it.
                foreach (DVDMaxDestinationAttribute adjustableAttrib in this.Adjustables)
                {
                    if (adjustableAttrib == attrib)
                    {
                        return true;
                    }
                }

                return false;
            }

            #region IAttributesApplier Members

            bool IAttributesApplier.Dirty
            {
                get
                {
                    return this.dirty;
                }
            }

            bool IAttributesApplier.Test(out CompletionTask[] tasks)
            {
                bool r = false;

                // Validates the staged AspectRatio without clearing dirty.
                r = this.attrs.Test();

                // Tasks are built from the escape even when Test returns false.
                tasks = CompletionTask.FromTaskData(this.dvdMax.Adapter.SafeDisplay, this.attrs.CompletionTasks);

                return r;
            }

            bool IAttributesApplier.Reset()
            {
                return this.attrs.Reset();
            }

            bool IAttributesApplier.Apply(out CompletionTask[] tasks)
            {
                bool r = false;

                // Sends the staged AspectRatio to the adapter through the escape.
                r = this.attrs.Apply();

                tasks = CompletionTask.FromTaskData(this.dvdMax.Adapter.SafeDisplay, this.attrs.CompletionTasks);
                // Cleared whatever Apply returned.
                this.dirty = false;

                return r;
            }

            #endregion
        }

        /// <summary>
        /// Stages AspectRatio for several destinations at once and raises them all in one request;
        /// it offers no AspectRatio getter.
        /// </summary>
        public class MultipleDestinationsAttributes : IAttributesApplier
        {
            #region Members
            private bool dirty = false;

            /// <summary>
            /// Kept by reference: OnTop and Adjustables read it each time, while attrs keeps the
            /// flags computed at creation.
            /// </summary>
            private Output[] outputs;
            private DVDMax dvdMax;

            private Matrox.PowerDesk.Escapes.SetDVDMaxDestinationsAttributes attrs;
            #endregion

            public static DVDMax.MultipleDestinationsAttributes FromDVDMaxDestinations(DVDMax dvdMax, Output[] destinations)
            {
                if (dvdMax == null)
                {
                    throw new ArgumentNullException("dvdMax");
                }
                if (destinations == null)
                {
                    throw new ArgumentNullException("destinations");
                }
                // An empty array is rejected, which also keeps OnTop from returning its starting
                // true without checking any stack.
                if (destinations.Length == 0)
                {
                    throw new ArgumentException("Empty destinations array");
                }
                DVDMax.MultipleDestinationsAttributes instance = new DVDMax.MultipleDestinationsAttributes();

                instance.dvdMax = dvdMax;
                instance.outputs = destinations;

                // One escape covers all destinations together through their combined index flags.
                instance.attrs = new SetDVDMaxDestinationsAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

                return instance;
            }

            public DVDMaxDestinationAttribute[] Adjustables
            {
                get
                {
                    // Asked once for the whole set, so the answer is for that combination of
                    // destinations.
                    var adjustable = new FindFeatureDestinationsAdjustableAttributes(dvdMax.Adapter.SafeDisplay.Name, (uint)dvdMax.Handle, DestinationCombination.GetIndexFlagsFromOutputs(this.outputs));

                    ArrayList list = new ArrayList();

                    // FindFeatureDestinationsAdjustableAttributes returns bit flags for the adjustable attributes,
                    // need to convert back to a strong type.
                    if ((adjustable.AdjustableAttributes & (int)DVDMaxDestinationAttribute.AspectRatio) == (int)DVDMaxDestinationAttribute.AspectRatio)
                    {
                        list.Add(DVDMaxDestinationAttribute.AspectRatio);
                    }

                    return (DVDMaxDestinationAttribute[])list.ToArray(typeof(DVDMaxDestinationAttribute));
                }
            }

            public DVDMaxAspectRatio AspectRatio
            {
                set
                {
                    // The write is allowed only when the set as a whole reports AspectRatio as
                    // adjustable.
                    if (!this.IsAdjustable(DVDMaxDestinationAttribute.AspectRatio))
                    {
                        throw new InvalidOperationException("AspectRatio not adjustable");
                    }

                    // The same value is staged for every destination in the set.
                    this.attrs.AspectRatio = (int)value;
                    this.dirty = true;
                }
            }

            public bool OnTop
            {
                get
                {
                    // Starts true and ANDs in each destination, so every stack must have this
                    // handle first. For example, stacks [h, x] and [y, h] give true then false, so
                    // the result is false; the remaining stacks are still queried after a false.
                    bool result = true;
                    foreach (Output output in this.outputs)
                    {
                        Matrox.PowerDesk.Escapes.GetFeatureDestinationStack list = new GetFeatureDestinationStack(this.dvdMax.Adapter.SafeDisplay.Name, output.Index);

                        ArrayList instancesList = list.Features;

                        result = result && instancesList.IndexOf(this.dvdMax.Handle) == 0;
                    }

                    return result;
                }
                set
                {
                    // Assigning false returns without any request.
                    if (value == false)
                    {
                        return;
                    }

                    // One request covers all destinations using their combined flags.
                    var bringToTop = new BringFeatureToTop(this.dvdMax.Adapter.SafeDisplay.Name, (uint)this.dvdMax.Handle, DestinationCombination.GetIndexFlagsFromOutputs(this.outputs));
                    // Succeeds only when the returned flags equal the requested combination; any
                    // other value throws.
                    if (bringToTop.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagsFromOutputs(this.outputs)) 
                    {
                        throw new System.ApplicationException("Bringing feature to the top of the feature stack failed");
                    }
                }
            }

            /// <summary>
            /// Verifies if the requested DVDMaxDestinationAttribute is adjustable.
            /// </summary>
            /// <param name="attrib">Attribute to check for adjustability.</param>
            /// <returns>True if the attribute is adjustable. False otherwise.</returns>
            public bool IsAdjustable(DVDMaxDestinationAttribute attrib)
            {
                // Scans Adjustables, which queries the adapter for the whole set on each call.
                foreach (DVDMaxDestinationAttribute adjustableAttrib in this.Adjustables)
                {
                    if (adjustableAttrib == attrib)
                    {
                        return true;
                    }
                }

                return false;
            }

            #region IAttributesApplier Members

            bool IAttributesApplier.Dirty
            {
                get
                {
                    return this.dirty;
                }
            }

            bool IAttributesApplier.Test(out CompletionTask[] tasks)
            {
                bool r = false;

                // Validates the staged values without clearing dirty; tasks are collected even on
                // a false result.
                r = this.attrs.Test();

                tasks = CompletionTask.FromTaskData(this.dvdMax.Adapter.SafeDisplay, this.attrs.CompletionTasks);

                return r;
            }

            bool IAttributesApplier.Reset()
            {
                return this.attrs.Reset();
            }

            bool IAttributesApplier.Apply(out CompletionTask[] tasks)
            {
                bool r = false;

                // Applies the staged AspectRatio to every destination through the single escape.
                r = this.attrs.Apply();

                tasks = CompletionTask.FromTaskData(this.dvdMax.Adapter.SafeDisplay, this.attrs.CompletionTasks);
                // Cleared whatever Apply returned, matching the other appliers.
                this.dirty = false;

                return r;
            }

            #endregion
        }
    }
}
