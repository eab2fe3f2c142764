// Stand-in for the uFrame MVVM runtime: the attributes its generated code carries (metadata only).
using System;

[AttributeUsage(AttributeTargets.Class)]
public sealed class DiagramInfoAttribute : Attribute
{
	public DiagramInfoAttribute(string diagramName)
	{
	}
}

[AttributeUsage(AttributeTargets.Field)]
public sealed class UFToggleGroupAttribute : Attribute
{
	public UFToggleGroupAttribute(string groupName)
	{
	}
}

[AttributeUsage(AttributeTargets.Field)]
public sealed class UFRequireInstanceMethodAttribute : Attribute
{
	public UFRequireInstanceMethodAttribute(string methodName)
	{
	}
}

[AttributeUsage(AttributeTargets.Field)]
public sealed class UFGroupAttribute : Attribute
{
	public UFGroupAttribute(string groupName)
	{
	}
}
