/*
 * Declares an attribute with no members or arguments; it carries no data, only its presence.
 */
using System;

public class FeatureMarkerAttribute : System.Attribute
{
	//-----------------------------------------------------------------
	// Constructors - Destructor - Cleanup - Disposal 
	//-----------------------------------------------------------------

	public FeatureMarkerAttribute() {}

}
