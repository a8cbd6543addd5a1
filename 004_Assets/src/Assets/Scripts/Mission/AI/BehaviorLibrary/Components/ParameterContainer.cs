/*
 * Base of the parameter containers. It keeps reflection metadata for its parameters, reads their
 * values from XML, and copies itself through Clone.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
	public abstract class ParameterContainer : ICloneable, IParameterContainer
	{
		private PropertyInfo[] m_parameterDefinitions;

		protected ParameterContainer()
		{
		}

		public PropertyInfo[] ParameterDefinitions
		{
			get { return m_parameterDefinitions; }
			protected set
			{
			}
		}

		public void Read(XmlReader _children)
		{
		}

		public object Clone()
		{
			// MemberwiseClone makes a shallow copy, so the clone shares the same
			// ParameterDefinitions array.
			return MemberwiseClone();
		}
	}
}
