/*
 * Lets Json.NET serialize members that have no DataMember attribute unless they carry
 * IgnoreDataMember, while members with an explicit member attribute keep the default result.
 */
using System.Reflection;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ElvoNex.Kasse.Basis
{
	public class IncludeMemberWithMissingDataMemberAttributeContractResolver : DefaultContractResolver
	{
		protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
		{
			var ret = base.CreateProperty(member, memberSerialization);
			if (ret.HasMemberAttribute)
			{
				return ret;
			}
			var attribs = ret.AttributeProvider.GetAttributes(typeof(IgnoreDataMemberAttribute), false);
			if (attribs.Count == 0)
			{
				// Clears the ignore flag the base resolver set under opt-in DataContract rules.
				ret.Ignored = false;
			}
			return ret;
		}
	}
}
