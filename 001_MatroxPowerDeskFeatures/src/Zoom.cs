/*
 * Wraps the general feature machinery with one fixed feature id, so that every support query,
 * validation and instance lookup here is limited to zoom. Instance lists from the base class are
 * turned into Zoom objects by rebuilding each one from its adapter and handle. Four nested classes
 * edit attributes for one or many sources or destinations. Each builds one set-command object when
 * it is created, from the adapter's display name, the zoom handle and an index-flag mask. Setters
 * check that the attribute is adjustable, stage the value in that command and mark it dirty, while
 * getters query the current value on each call. Callers then run Test, Reset or Apply through
 * IAttributesApplier, so values reach the command only after the properties are set.
 */
using System;
using System.Drawing;
using System.Collections;

using Matrox.PowerDesk.Escapes;

namespace Matrox.PowerDesk.Features
{
    /// <summary>
    /// Manages Zoom features.
    /// </summary>
    public class Zoom : Feature
    {
        #region Private statics

        /// <summary>
        /// Fixed id that every Feature static call here receives, and that the handle constructor
        /// and IsHandleValid compare against Feature_ID. Changing it points the whole class at a
        /// different feature.
        /// </summary>
        private const int FeatureId = 4;

        #endregion

        #region Public statics

        ///////////////////////////////////////////////////////////////
        // Public statics
        ///////////////////////////////////////////////////////////////

        /// <summary>
        /// Returns a boolean indicating whether the Zoom feature is available.
        /// </summary>
        public new static bool IsSupported()
        {
            // Passes the zoom id to the base check; the base method's own result is returned
            // unchanged.
            return Feature.IsSupported(FeatureId);
        }

        /// <summary>
        /// Returns a boolean indicating whether the Zoom feature is available for the given adapter.
        /// </summary>
        /// <param name="adapter">Card</param>
        public new static bool IsSupported(AttachedAdapter adapter)
        {
            return Feature.IsSupported(FeatureId, adapter);
        }

        /// <summary>
        /// Whether the dual-head zoom that the callers then ask for can run on the adapter.
        /// </summary>
        public static bool IsSupported(Devices.IPowerDeskCompatibleAdapter adapter)
        {
            // Unlike the other overloads, this one asks ZoomDualHead rather than checking
            // FeatureId. The explicit cast throws InvalidCastException when the adapter object is
            // not an AttachedAdapter.
            return ZoomDualHead.IsSupported((AttachedAdapter)adapter);
        }

        /// <summary>
        /// Returns a boolean indicating whether the Zoom feature would be available in the given desktop layout.
        /// </summary>
        public static bool IsSupported(Devices.IPowerDeskCompatibleAdapter adapter, DisplaySetup setup)
        {
            // Checks a proposed desktop layout rather than the current one. The same cast rule
            // holds: a non-AttachedAdapter implementation of the interface throws
            // InvalidCastException here.
            return Feature.IsSupported(FeatureId, (AttachedAdapter)adapter, setup);
        }

        /// <summary>
        /// Returns all potential source combinations for this feature.
        /// </summary>
        public new static SourceCombination[] GetAllSupportedSourceCombinations()
        {
            // Covers every adapter; the per-adapter overload below narrows the result to one card.
            return Feature.GetAllSupportedSourceCombinations(FeatureId);
        }

        /// <summary>
        /// Returns all potential source combinations for the given adapter.
        /// </summary>
        /// <param name="adapter">Card</param>
        public new static SourceCombination[] GetAllSupportedSourceCombinations(AttachedAdapter adapter)
        {
            return Feature.GetAllSupportedSourceCombinations(FeatureId, adapter);
        }

        /// <summary>
        /// Given the adapter and sources, returns all destination combinations that can be used together with these sources.
        /// </summary>
        /// <param name="adapter">Card</param>
        /// <param name="sources">Sources</param>
        /// <returns>DestinationCombination[]</returns>
        public new static DestinationCombination[] GetAllSupportedDestinationCombinations(AttachedAdapter adapter, SourceCombination sources)
        {
            // The destinations returned depend on the given sources, so callers pick sources first
            // and then a destination combination from this list.
            return Feature.GetAllSupportedDestinationCombinations(FeatureId, adapter, sources);
        }

        /// <summary>
        /// Returns a boolean whether this source combination is valid for this feature.
        /// </summary>
        /// <param name="adapter">Card</param>
        /// <param name="sources">Sources</param>
        public new static bool IsSourceCombinationValid(AttachedAdapter adapter, SourceCombination sources)
        {
            return Feature.IsSourceCombinationValid(FeatureId, adapter, sources);
        }

        /// <summary>
        /// Accepts interface types so callers need not depend on the concrete output classes, and
        /// converts them before handing off to the SourceCombination-based overload.
        /// </summary>
        public static bool IsSourceCombinationValid(Devices.IPowerDeskCompatibleAdapter adapter, Devices.IAttachedOutput[] sources)
        {
            // A null sources array fails here with NullReferenceException. The target array has
            // the same length, so a one-element input gives a one-element copy.
            AttachedOutput[] outputs = new AttachedOutput[sources.Length];
            // Array.CopyTo casts each element down to AttachedOutput and throws
            // InvalidCastException for any element that is some other implementation of
            // IAttachedOutput.
            sources.CopyTo(outputs, 0);
            // FromOutputs builds the combination from the concrete adapter and outputs, and the
            // result then goes through the zoom-specific validity check.
            return IsSourceCombinationValid((AttachedAdapter)adapter, SourceCombination.FromOutputs((AttachedAdapter)adapter, outputs));
        }

        /// <summary>
        /// Returns a boolean whether this destination combination is valid for this feature.
        /// </summary>
        /// <param name="adapter">Card</param>
        /// <param name="sources">Sources</param>
        /// <param name="destinations">Destinations</param>
        public new static bool IsDestinationCombinationValid(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations)
        {
            return Feature.IsDestinationCombinationValid(FeatureId, adapter, sources, destinations);
        }

        /// <summary>
        /// Check whether the specified handle on the given card corresponds to an active Zoom feature.
        /// </summary>
        /// <param name="adapter">Card</param>
        /// <param name="handle">Feature handle</param>
        public new static bool IsHandleValid(AttachedAdapter adapter, int handle)
        {
            // Starts false, so a handle that the base rejects returns false instead of throwing.
            bool valid = false;

            if (Feature.IsHandleValid(adapter, handle))
            {
                // A temporary Feature is built only to read its id. This lets a valid handle that
                // belongs to another feature give false here rather than the exception the Zoom
                // constructor would throw.
                Feature feature = new Feature(adapter, handle);
                valid = (feature.Feature_ID == FeatureId);
            }

            return valid;
        }

        /// <summary>
        /// Checks whether the Zoom represented by its handle is running.
        /// </summary>
        /// <param name="adapter">Card</param>
        /// <param name="handle">Feature handle</param>
        /// <returns>true if handle is a running instance</returns>
        /// <exception cref="ArgumentException">thrown if handle is invalid</exception>
        public new static bool IsRunningInstanceHandle(AttachedAdapter adapter, int handle)
        {
            // The zoom-specific check runs first, so a handle that belongs to any other feature
            // throws ArgumentException rather than reaching the base running-instance test.
            if (IsHandleValid(adapter, handle) == false)
                throw new ArgumentException("Invalid handle", "handle");

            return Feature.IsRunningInstanceHandle(adapter, handle);
        }

        /// <summary>
        /// Gets a instances of the Zoom for adapters which support it.
        /// </summary>
        /// <returns>Zoom instances</returns>
        public new static Zoom[] GetAllInstances()
        {
            // ArrayList collects the wrappers; ToArray with typeof(Zoom) yields a typed Zoom[],
            // and an empty base list yields an empty array rather than null.
            ArrayList tmpList = new ArrayList();
            foreach (Feature feature in Feature.GetAllInstances(FeatureId))
                tmpList.Add(new Zoom(feature.Adapter, feature.Handle));
            return (Zoom[])tmpList.ToArray(typeof(Zoom));
        }

        /// <summary>
        /// Gets the Zoom instances for the given card.
        /// </summary>
        /// <param name="adapter">Card</param>
        /// <returns>Zoom instances</returns>
        public new static Zoom[] GetAllInstances(AttachedAdapter adapter)
        {
            ArrayList tmpList = new ArrayList();
            // Same rebuilding as above, limited to the given adapter.
            foreach (Feature feature in Feature.GetAllInstances(FeatureId, adapter))
                tmpList.Add(new Zoom(feature.Adapter, feature.Handle));
            return (Zoom[])tmpList.ToArray(typeof(Zoom));
        }

        /// <summary>
        /// Gets all running instances of the Zoom for all cards which support it.
        /// </summary>
        /// <returns>Feature instances</returns>
        public new static Zoom[] GetAllRunningInstances()
        {
            ArrayList tmpList = new ArrayList();
            // Only running instances are wrapped; non-running ones stay out of the result.
            foreach (Feature feature in Feature.GetAllRunningInstances(FeatureId))
                tmpList.Add(new Zoom(feature.Adapter, feature.Handle));
            return (Zoom[])tmpList.ToArray(typeof(Zoom));
        }

        /// <summary>
        /// Gets all running instances of the Zoom for the given card.
        /// </summary>
        /// <param name="adapter">Card</param>
        /// <returns>Feature instances</returns>
        public new static Zoom[] GetAllRunningInstances(AttachedAdapter adapter)
        {
            ArrayList tmpList = new ArrayList();
            foreach (Feature feature in Feature.GetAllRunningInstances(FeatureId, adapter))
                tmpList.Add(new Zoom(feature.Adapter, feature.Handle));
            return (Zoom[])tmpList.ToArray(typeof(Zoom));
        }

        #endregion

        #region Public

        ///////////////////////////////////////////////////////////////
        // Public
        ///////////////////////////////////////////////////////////////

        public Zoom(AttachedAdapter adapter, int handle)
            : base(adapter, handle)
        {
            // Rejects handles whose feature id differs from the zoom id, so any Zoom object built
            // from a handle is known to wrap a zoom feature.
            if (Feature_ID != FeatureId)
                throw new ArgumentException("Invalid handle");
        }

        /// <summary>
        /// Creates a new zoom instance from a chosen source and destination combination, passing
        /// the fixed id to the base constructor. No id check is needed because the id is supplied
        /// here.
        /// </summary>
        public Zoom(AttachedAdapter adapter, SourceCombination sources, DestinationCombination destinations)
            : base(FeatureId, adapter, sources, destinations)
        {
        }

        /// <summary>
        /// Each call returns a new editor with its own staged command. Values set on one editor are
        /// not seen by another until it is applied.
        /// </summary>
        public SourceAttributes GetSourceAttributes(AttachedOutput source)
        {
            return SourceAttributes.FromZoomSource(this, source);
        }

        /// <summary>
        /// Edits several sources at once. The factory rejects a null or empty array.
        /// </summary>
        public MultipleSourcesAttributes GetMultipleSourcesAttributes(AttachedOutput[] sources)
        {
            return MultipleSourcesAttributes.FromZoomSources(this, sources);
        }

        public DestinationAttributes GetDestinationAttributes(Output destination)
        {
            return DestinationAttributes.FromZoomDestination(this, destination);
        }

        public MultipleDestinationsAttributes GetMultipleDestinationsAttributes(Output[] destinations)
        {
            return MultipleDestinationsAttributes.FromZoomDestinations(this, destinations);
        }

        #endregion

        #region Source attributes

        ///////////////////////////////////////////////////////////////
        // Source attributes
        ///////////////////////////////////////////////////////////////

        public class SourceAttributes : IAttributesApplier
        {
            /// <summary>
            /// Editor for one source of this zoom. The output is kept both for reading per-source
            /// values by index and for building the flag mask the staged command targets.
            /// </summary>
            private AttachedOutput m_source;
            private Zoom m_zoom;
            private SetZoomSourcesAttributes m_setZoomSourcesAttributes;

            public static SourceAttributes FromZoomSource(Zoom zoom, AttachedOutput source)
            {
                if (zoom == null)
                    throw new ArgumentNullException("zoom");

                if (source == null)
                    throw new ArgumentNullException("source");

                SourceAttributes sourceAttributes = new SourceAttributes();

                sourceAttributes.m_zoom = zoom;
                sourceAttributes.m_source = source;

                AttachedOutput[] sources = { source };
                // A one-element array reuses the mask helper for a single source. The command is
                // built once here and kept, so staged values pile up across setter calls until
                // Apply or Reset.
                sourceAttributes.m_setZoomSourcesAttributes = new SetZoomSourcesAttributes(zoom.Adapter.SafeDisplay.Name, (uint)zoom.Handle, SourceCombination.GetIndexFlagsFromOutputs(sources));

                return sourceAttributes;
            }

            public ZoomSourceAttribute[] Supported
            {
                get
                {
                    AttachedOutput[] sources = { m_source };
                    // Nothing is cached: each read sends a fresh query. IsSupported calls this
                    // getter, so every property read costs one supported query plus one value
                    // query.
                    FindFeatureSourceSupportedAttributes findSupported = new FindFeatureSourceSupportedAttributes(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, SourceCombination.GetIndexFlagsFromOutputs(sources));

                    ArrayList supported = new ArrayList();

                    // Each enum value is a single bit tested against the returned mask. A mask of
                    // 3 includes both PanningStyle (2) and SourceRect (1), and the result lists
                    // PanningStyle first; a mask of 0 gives an empty array.
                    if ((findSupported.SupportedAttributes & (uint)ZoomSourceAttribute.PanningStyle) == (uint)ZoomSourceAttribute.PanningStyle)
                        supported.Add(ZoomSourceAttribute.PanningStyle);
                    if ((findSupported.SupportedAttributes & (uint)ZoomSourceAttribute.SourceRect) == (uint)ZoomSourceAttribute.SourceRect)
                        supported.Add(ZoomSourceAttribute.SourceRect);

                    return (ZoomSourceAttribute[])supported.ToArray(typeof(ZoomSourceAttribute));
                }
            }

            public ZoomSourceAttribute[] Adjustable
            {
                get
                {
                    AttachedOutput[] sources = { m_source };
                    // Adjustable is a separate query from Supported. An attribute can be readable
                    // without being settable, so getters check Supported and setters check
                    // Adjustable.
                    FindFeatureSourcesAdjustableAttributes findAdjustable = new FindFeatureSourcesAdjustableAttributes(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, SourceCombination.GetIndexFlagsFromOutputs(sources));

                    ArrayList adjustable = new ArrayList();

                    if ((findAdjustable.AdjustableAttributes & (uint)ZoomSourceAttribute.PanningStyle) == (uint)ZoomSourceAttribute.PanningStyle)
                        adjustable.Add(ZoomSourceAttribute.PanningStyle);
                    if ((findAdjustable.AdjustableAttributes & (uint)ZoomSourceAttribute.SourceRect) == (uint)ZoomSourceAttribute.SourceRect)
                        adjustable.Add(ZoomSourceAttribute.SourceRect);

                    return (ZoomSourceAttribute[])adjustable.ToArray(typeof(ZoomSourceAttribute));
                }
            }

            public ZoomPanningStyle PanningStyle
            {
                get
                {
                    // Throws before any value query when the attribute is not supported, so
                    // callers should check IsSupported first to avoid InvalidOperationException.
                    if (IsSupported(ZoomSourceAttribute.PanningStyle) == false)
                        throw new InvalidOperationException("PanningStyle not supported");

                    // Reads use the single source index, while writes use the flag mask built in
                    // the factory. The raw value is cast to ZoomPanningStyle with no range check.
                    GetZoomSourceAttributes getAttributes = new GetZoomSourceAttributes(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, m_source.Index);

                    return (ZoomPanningStyle)getAttributes.PanningStyle;
                }
                set
                {
                    if (IsAdjustable(ZoomSourceAttribute.PanningStyle) == false)
                        throw new InvalidOperationException("PanningStyle not adjustable");

                    // Only staged in the command object. The hardware value and the getter's
                    // result stay unchanged until Apply.
                    m_setZoomSourcesAttributes.PanningStyle = (int)value;

                    // Marks pending changes for Dirty. Only Apply clears the flag.
                    m_dirty = true;
                }
            }

            public Rectangle SourceRect
            {
                get
                {
                    if (IsSupported(ZoomSourceAttribute.SourceRect) == false)
                        throw new InvalidOperationException("SourceRect not supported");

                    GetZoomSourceAttributes getAttributes = new GetZoomSourceAttributes(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, m_source.Index);

                    // Returns what the query reports now, not the value staged by the setter.
                    // Reading straight after setting can give the old rectangle.
                    return getAttributes.SourceRect;
                }
                set
                {
                    if (IsAdjustable(ZoomSourceAttribute.SourceRect) == false)
                        throw new InvalidOperationException("SourceRect not adjustable");

                    m_setZoomSourcesAttributes.SourceRect = value;

                    m_dirty = true;
                }
            }

            /// <summary>
            /// Linear scan over a freshly queried array, sending one query per call.
            /// </summary>
            public bool IsSupported(ZoomSourceAttribute attribute)
            {
                foreach (ZoomSourceAttribute supportedAttribute in this.Supported)
                {
                    if (attribute == supportedAttribute)
                        return true;
                }

                return false;
            }

            public bool IsAdjustable(ZoomSourceAttribute attribute)
            {
                foreach (ZoomSourceAttribute adjustableAttribute in this.Adjustable)
                {
                    if (attribute == adjustableAttribute)
                        return true;
                }

                return false;
            }

            #region IAttributesApplier

            /// <summary>
            /// Starts false, and each setter sets it. Apply clears it whatever Apply returns. Reset
            /// leaves it as it is.
            /// </summary>
            private bool m_dirty = false;

            bool IAttributesApplier.Dirty
            {
                get
                {
                    return m_dirty;
                }
            }

            bool IAttributesApplier.Test(out CompletionTask[] tasks)
            {
                bool returnValue = false;

                // The staged values are checked through the command without being applied. The
                // result is returned as given.
                returnValue = m_setZoomSourcesAttributes.Test();

                // Completion tasks are converted whether Test succeeded or not, so the out
                // parameter is always assigned on return.
                tasks = CompletionTask.FromTaskData(m_zoom.Adapter.SafeDisplay, m_setZoomSourcesAttributes.CompletionTasks);

                return returnValue;
            }

            bool IAttributesApplier.Reset()
            {
                // Delegates to the command. The m_dirty flag is not touched here.
                return m_setZoomSourcesAttributes.Reset();
            }

            bool IAttributesApplier.Apply(out CompletionTask[] tasks)
            {
                bool returnValue = false;

                // Sends the staged values. The boolean outcome is passed through to the caller.
                returnValue = m_setZoomSourcesAttributes.Apply();

                tasks = CompletionTask.FromTaskData(m_zoom.Adapter.SafeDisplay, m_setZoomSourcesAttributes.CompletionTasks);

                // Cleared after Apply whatever returnValue is, so a failed Apply still reports not
                // dirty.
                m_dirty = false;

                return returnValue;
            }


            #endregion
        }

        /// <summary>
        /// Editor for several sources at once. Its properties are write-only: values are staged for
        /// the whole set, and per-source reads go through SourceAttributes.
        /// </summary>
        public class MultipleSourcesAttributes : IAttributesApplier
        {
            private AttachedOutput[] m_sources;
            private Zoom m_zoom;
            private SetZoomSourcesAttributes m_setZoomAttributes;

            public static MultipleSourcesAttributes FromZoomSources(Zoom zoom, AttachedOutput[] sources)
            {
                if (zoom == null)
                    throw new ArgumentNullException("zoom");

                if (sources == null)
                    throw new ArgumentNullException("sources");

                // An empty array would give an empty mask, so it is rejected up front along with
                // null.
                if (sources.Length == 0)
                    throw new ArgumentException("Empty sources array");

                MultipleSourcesAttributes multipleSourcesAttributes = new MultipleSourcesAttributes();

                multipleSourcesAttributes.m_zoom = zoom;
                // The caller's array is kept by reference. Adjustable rebuilds its mask from it on
                // each call, but the command's mask is fixed at creation, so changing the array
                // later affects only the adjustability check.
                multipleSourcesAttributes.m_sources = sources;

                multipleSourcesAttributes.m_setZoomAttributes = new SetZoomSourcesAttributes(zoom.Adapter.SafeDisplay.Name, (uint)zoom.Handle, SourceCombination.GetIndexFlagsFromOutputs(sources));

                return multipleSourcesAttributes;
            }

            public ZoomSourceAttribute[] Adjustable
            {
                get
                {
                    // Queries what is adjustable across the whole set of sources together, not per
                    // source, using the mask of all stored sources.
                    FindFeatureSourcesAdjustableAttributes findAdjustable = new FindFeatureSourcesAdjustableAttributes(this.m_zoom.Adapter.SafeDisplay.Name, (uint)this.m_zoom.Handle, SourceCombination.GetIndexFlagsFromOutputs(m_sources));

                    ArrayList adjustable = new ArrayList();

                    if ((findAdjustable.AdjustableAttributes & (uint)ZoomSourceAttribute.PanningStyle) == (uint)ZoomSourceAttribute.PanningStyle)
                        adjustable.Add(ZoomSourceAttribute.PanningStyle);
                    if ((findAdjustable.AdjustableAttributes & (uint)ZoomSourceAttribute.SourceRect) == (uint)ZoomSourceAttribute.SourceRect)
                        adjustable.Add(ZoomSourceAttribute.SourceRect);

                    return (ZoomSourceAttribute[])adjustable.ToArray(typeof(ZoomSourceAttribute));
                }
            }

            public ZoomPanningStyle PanningStyle
            {
                set
                {
                    // The check runs against the combined mask, so a value can be refused here
                    // even if some single source would allow it.
                    if (IsAdjustable(ZoomSourceAttribute.PanningStyle) == false)
                        throw new InvalidOperationException("PanningStyle not adjustable");

                    m_setZoomAttributes.PanningStyle = (int)value;

                    m_dirty = true;
                }
            }

            public Rectangle SourceRect
            {
                set
                {
                    if (IsAdjustable(ZoomSourceAttribute.SourceRect) == false)
                        throw new InvalidOperationException("SourceRect not adjustable");

                    m_setZoomAttributes.SourceRect = value;

                    m_dirty = true;
                }
            }

            public bool IsAdjustable(ZoomSourceAttribute attribute)
            {
                foreach (ZoomSourceAttribute adjustableAttribute in this.Adjustable)
                {
                    if (attribute == adjustableAttribute)
                        return true;
                }

                return false;
            }

            #region IAttributesApplier

            /// <summary>
            /// Same dirty rule as the single-source editor: setters set it and only Apply clears
            /// it.
            /// </summary>
            private bool m_dirty = false;

            bool IAttributesApplier.Dirty
            {
                get
                {
                    return m_dirty;
                }
            }

            bool IAttributesApplier.Test(out CompletionTask[] tasks)
            {
                bool returnValue = false;

                // Same Test flow as the single editor: run the staged command's test, then convert
                // its completion tasks.
                returnValue = m_setZoomAttributes.Test();

                tasks = CompletionTask.FromTaskData(m_zoom.Adapter.SafeDisplay, m_setZoomAttributes.CompletionTasks);

                return returnValue;
            }

            bool IAttributesApplier.Reset()
            {
                return m_setZoomAttributes.Reset();
            }

            bool IAttributesApplier.Apply(out CompletionTask[] tasks)
            {
                bool returnValue = false;

                // Applies the staged values to all sources in the mask at once. Dirty is cleared
                // right after, whatever the result.
                returnValue = m_setZoomAttributes.Apply();

                tasks = CompletionTask.FromTaskData(m_zoom.Adapter.SafeDisplay, m_setZoomAttributes.CompletionTasks);

                m_dirty = false;

                return returnValue;
            }

            #endregion
        }

        #endregion

        #region Destination attributes

        public class DestinationAttributes : IAttributesApplier
        {
            /// <summary>
            /// Editor for one destination of this zoom. It follows the same staging pattern as the
            /// source editor, with filtering as its only attribute.
            /// </summary>
            private Output m_destination;
            private Zoom m_zoom;
            private SetZoomDestinationsAttributes m_setZoomDestinationsAttributes;

            public static DestinationAttributes FromZoomDestination(Zoom zoom, Output destination)
            {
                if (zoom == null)
                    throw new ArgumentNullException("zoom");

                if (destination == null)
                    throw new ArgumentNullException("destination");

                DestinationAttributes destinationAttributes = new DestinationAttributes();

                destinationAttributes.m_zoom = zoom;
                destinationAttributes.m_destination = destination;

                Output[] destinations = { destination };
                // The single destination becomes a one-element mask; the command is built once and
                // reused for every later setter call.
                destinationAttributes.m_setZoomDestinationsAttributes = new SetZoomDestinationsAttributes(zoom.Adapter.SafeDisplay.Name, (uint)zoom.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

                return destinationAttributes;
            }

            public ZoomDestinationAttribute[] Supported
            {
                get
                {
                    Output[] destinations = { m_destination };

                    FindFeatureDestinationSupportedAttributes findSupported = new FindFeatureDestinationSupportedAttributes(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

                    ArrayList supported = new ArrayList();

                    // FilteringType is bit 1 in the supported mask; any other bits in the mask are
                    // ignored here.
                    if ((findSupported.SupportedAttributes & (uint)ZoomDestinationAttribute.FilteringType) == (uint)ZoomDestinationAttribute.FilteringType)
                        supported.Add(ZoomDestinationAttribute.FilteringType);

                    return (ZoomDestinationAttribute[])supported.ToArray(typeof(ZoomDestinationAttribute));
                }
            }

            public ZoomDestinationAttribute[] Adjustables
            {
                get
                {
                    Output[] destinations = { m_destination };
                    FindFeatureDestinationsAdjustableAttributes findAdjustables = new FindFeatureDestinationsAdjustableAttributes(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

                    ArrayList adjustables = new ArrayList();

                    if ((findAdjustables.AdjustableAttributes & (uint)ZoomDestinationAttribute.FilteringType) == (uint)ZoomDestinationAttribute.FilteringType)
                        adjustables.Add(ZoomDestinationAttribute.FilteringType);

                    return (ZoomDestinationAttribute[])adjustables.ToArray(typeof(ZoomDestinationAttribute));
                }
            }

            public ZoomFilteringType FilteringType
            {
                get
                {
                    if (IsSupported(ZoomDestinationAttribute.FilteringType) == false)
                        throw new InvalidOperationException("FilteringType not supported");

                    // Reads by destination index and casts the raw value to ZoomFilteringType
                    // without a range check.
                    GetZoomDestinationAttributes getAttributes = new GetZoomDestinationAttributes(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, m_destination.Index);

                    return (ZoomFilteringType)getAttributes.Filtering;
                }
                set
                {
                    if (IsAdjustable(ZoomDestinationAttribute.FilteringType) == false)
                        throw new InvalidOperationException("FilteringType not adjustable");

                    // Staged only; the value goes to hardware through Apply, and FilteringType's
                    // getter keeps returning the current value until then.
                    m_setZoomDestinationsAttributes.Filtering = (int)value;

                    m_dirty = true;
                }
            }

            public bool OnTop
            {
                get
                {
                    // Queries the feature stack for this destination's index on each read.
                    GetFeatureDestinationStack stackInfo = new GetFeatureDestinationStack(m_zoom.Adapter.SafeDisplay.Name, m_destination.Index);
                    ArrayList stack = stackInfo.Features;
                    // True only when this handle sits at position 0. IndexOf returns -1 when the
                    // handle is absent, which also gives false.
                    return (stack.IndexOf(m_zoom.Handle) == 0);
                }
                set
                {
                    // Setting false does nothing: this property can only raise the zoom, never
                    // lower it.
                    if (value == false)
                        return;

                    // Unlike the attribute setters, this neither uses the staged command nor sets
                    // m_dirty. Its result is read straight back, without waiting for Test or
                    // Apply.
                    BringFeatureToTop cmd = new BringFeatureToTop(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, DestinationCombination.GetIndexFlagFromOutput(m_destination));
                    // The returned mask must equal this destination's own flag exactly. Any other
                    // value, including an empty mask, throws ApplicationException.
                    if (cmd.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagFromOutput(m_destination))
                        throw new ApplicationException("Bringing feature to the top of the feature stack failed");
                }
            }

            public bool IsSupported(ZoomDestinationAttribute attrib)
            {
                // Linear scan over a fresh Supported query, so every call sends a query.
                foreach (ZoomDestinationAttribute supportedAttrib in this.Supported)
                {
                    if (supportedAttrib == attrib)
                        return true;
                }

                return false;
            }

            public bool IsAdjustable(ZoomDestinationAttribute attrib)
            {
                // Checks the plural Adjustables getter, which sends its own query on each call.
                foreach (ZoomDestinationAttribute adjustableAttrib in this.Adjustables)
                {
                    if (adjustableAttrib == attrib)
                        return true;
                }

                return false;
            }


            #region IAttributesApplier

            /// <summary>
            /// Setters set this flag and Apply clears it; Reset and OnTop leave it as they find it.
            /// </summary>
            private bool m_dirty = false;

            bool IAttributesApplier.Dirty
            {
                get
                {
                    return m_dirty;
                }
            }

            bool IAttributesApplier.Test(out CompletionTask[] tasks)
            {
                bool returnValue = false;

                returnValue = m_setZoomDestinationsAttributes.Test();
                // Tasks are converted even when Test returns false, so callers get a non-null out
                // value either way.
                tasks = CompletionTask.FromTaskData(m_zoom.Adapter.SafeDisplay, m_setZoomDestinationsAttributes.CompletionTasks);

                return returnValue;
            }

            bool IAttributesApplier.Reset()
            {
                return m_setZoomDestinationsAttributes.Reset();
            }

            bool IAttributesApplier.Apply(out CompletionTask[] tasks)
            {
                bool returnValue = false;

                returnValue = m_setZoomDestinationsAttributes.Apply();
                // The completion tasks come from the same command object after Apply, so they
                // describe that Apply call.
                tasks = CompletionTask.FromTaskData(m_zoom.Adapter.SafeDisplay, m_setZoomDestinationsAttributes.CompletionTasks);

                // Dirty is cleared even when Apply reports failure.
                m_dirty = false;

                return returnValue;
            }

            #endregion
        }

        /// <summary>
        /// Editor for several destinations together: filtering is write-only and OnTop is combined
        /// across all of them.
        /// </summary>
        public class MultipleDestinationsAttributes : IAttributesApplier
        {
            private Output[] m_destinations;
            private Zoom m_zoom;
            private SetZoomDestinationsAttributes m_setZoomAttributes;

            public static MultipleDestinationsAttributes FromZoomDestinations(Zoom zoom, Output[] destinations)
            {
                if (zoom == null)
                    throw new ArgumentNullException("zoom");

                if (destinations == null)
                    throw new ArgumentNullException("destinations");

                // Rejected because an empty mask would target no destination, and OnTop's loop
                // would then return true by default.
                if (destinations.Length == 0)
                    throw new ArgumentException("Empty destinations array");

                MultipleDestinationsAttributes multipleDestinationsAttributes = new MultipleDestinationsAttributes();

                multipleDestinationsAttributes.m_zoom = zoom;
                // Stored by reference; Adjustables and OnTop rebuild masks from it on each call,
                // while the command's mask is fixed here.
                multipleDestinationsAttributes.m_destinations = destinations;

                multipleDestinationsAttributes.m_setZoomAttributes = new SetZoomDestinationsAttributes(zoom.Adapter.SafeDisplay.Name, (uint)zoom.Handle, DestinationCombination.GetIndexFlagsFromOutputs(destinations));

                return multipleDestinationsAttributes;
            }

            public ZoomDestinationAttribute[] Adjustables
            {
                get
                {
                    // Adjustability is asked for the full destination mask, so one answer covers
                    // all destinations at once.
                    FindFeatureDestinationsAdjustableAttributes findAdjustables = new FindFeatureDestinationsAdjustableAttributes(this.m_zoom.Adapter.SafeDisplay.Name, (uint)this.m_zoom.Handle, DestinationCombination.GetIndexFlagsFromOutputs(this.m_destinations));

                    ArrayList adjustables = new ArrayList();

                    if ((findAdjustables.AdjustableAttributes & (uint)ZoomDestinationAttribute.FilteringType) == (uint)ZoomDestinationAttribute.FilteringType)
                        adjustables.Add(ZoomDestinationAttribute.FilteringType);

                    return (ZoomDestinationAttribute[])adjustables.ToArray(typeof(ZoomDestinationAttribute));
                }
            }

            public ZoomFilteringType FilteringType
            {
                set
                {
                    if (IsAdjustable(ZoomDestinationAttribute.FilteringType) == false)
                        throw new InvalidOperationException("FilteringType not adjustable");

                    m_setZoomAttributes.Filtering = (int)value;

                    m_dirty = true;
                }
            }

            public bool OnTop
            {
                get
                {
                    // Starts true and is ANDed per destination, so the result is true only if the
                    // zoom is first in every destination's stack. If it is first on one
                    // destination and second on another, the result is false.
                    bool returnValue = true;
                    foreach (Output destination in m_destinations)
                    {
                        // The stack query runs on every pass, even after returnValue has already
                        // become false, because it comes before the && test.
                        GetFeatureDestinationStack stackInfo = new GetFeatureDestinationStack(m_zoom.Adapter.SafeDisplay.Name, destination.Index);
                        ArrayList stack = stackInfo.Features;
                        returnValue = returnValue && (stack.IndexOf(m_zoom.Handle) == 0);
                    }

                    return returnValue;
                }
                set
                {
                    if (value == false)
                        return;

                    // One command raises the zoom on all stored destinations at once, outside the
                    // staged Apply flow.
                    BringFeatureToTop cmd = new BringFeatureToTop(m_zoom.Adapter.SafeDisplay.Name, (uint)m_zoom.Handle, DestinationCombination.GetIndexFlagsFromOutputs(m_destinations));
                    // Requires every destination to be reported as raised. If the mask names two
                    // destinations and the reply covers only one, the inequality throws
                    // ApplicationException.
                    if (cmd.DestinationsBroughtToTop != DestinationCombination.GetIndexFlagsFromOutputs(m_destinations))
                        throw new ApplicationException("Bringing feature to the top of the feature stack failed");
                }
            }


            public bool IsAdjustable(ZoomDestinationAttribute attrib)
            {
                // Linear scan over a fresh query for the whole destination mask.
                foreach (ZoomDestinationAttribute adjustableAttrib in this.Adjustables)
                {
                    if (adjustableAttrib == attrib)
                        return true;
                }

                return false;
            }


            #region IAttributesApplier

            /// <summary>
            /// Set by the FilteringType setter and cleared only by Apply; OnTop does not affect it.
            /// </summary>
            private bool m_dirty = false;

            bool IAttributesApplier.Dirty
            {
                get
                {
                    return m_dirty;
                }
            }

            bool IAttributesApplier.Test(out CompletionTask[] tasks)
            {
                bool returnValue = false;

                // Tests the staged filtering value against every destination in the mask at once.
                returnValue = m_setZoomAttributes.Test();

                tasks = CompletionTask.FromTaskData(m_zoom.Adapter.SafeDisplay, m_setZoomAttributes.CompletionTasks);

                return returnValue;
            }

            bool IAttributesApplier.Reset()
            {
                return m_setZoomAttributes.Reset();
            }

            bool IAttributesApplier.Apply(out CompletionTask[] tasks)
            {
                bool returnValue = false;

                // Applies the staged filtering value to every destination in the mask; dirty is
                // cleared right after whatever the result.
                returnValue = m_setZoomAttributes.Apply();

                tasks = CompletionTask.FromTaskData(m_zoom.Adapter.SafeDisplay, m_setZoomAttributes.CompletionTasks);

                m_dirty = false;

                return returnValue;
            }

            #endregion
        }

        #endregion
    }
}
