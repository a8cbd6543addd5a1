/*
 * Declares three attributes for fields and properties: Tooltip keeps its message in a private
 * field, HelpBox discards its message, and EditorMember carries no data.
 */
using UnityEngine;
using System;

[AttributeUsage (AttributeTargets.Field | AttributeTargets.Property) ]
public class Tooltip : Attribute {

	public Tooltip(string message){
		m_message = message;
	}

	private string m_message;
}

[AttributeUsage (AttributeTargets.Field | AttributeTargets.Property) ]
public class HelpBox : Attribute{
	public HelpBox(string message){
	}
}


[AttributeUsage (AttributeTargets.Field | AttributeTargets.Property) ]
public class EditorMember : Attribute {
    public EditorMember()
    {
    }
}
