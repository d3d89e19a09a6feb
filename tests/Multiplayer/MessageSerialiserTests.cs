/*
 * Round-trips every concrete IMessage in the serialiser's namespace. Build fills a constructor
 * with Sample values, recursing for other types. The test gathers the name of each type that
 * doesn't come back as one message of that type with the same bytes, so one failure lists them
 * all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.Multiplayer.Networking;
using Lanrimex.Core.Networking;
using UnityEngine;
using Xunit;

namespace Tests.Multiplayer
{
	[Collection("Game services")]
	public class MessageSerialiserTests
	{
		/// <summary>
		/// Kept across the whole test, so each primitive parameter gets its own number: the first
		/// gets 2, the next 3.
		/// </summary>
		private int next = 1;

		[Fact]
		public void EveryMessageReadsBackAsItselfWithItsValues()
		{
			var serialiser = new MessageSerialiser();
			var wrong = new List<string>();
			var types = typeof(MessageSerialiser).Assembly.GetTypes()
				.Where(t => typeof(IMessage).IsAssignableFrom(t) && !t.IsAbstract && t.Namespace.StartsWith(typeof(MessageSerialiser).Namespace));
			Assert.NotEmpty(types);
			foreach (Type type in types)
			{
				var message = (IMessage) Build(type);
				byte[] bytes = serialiser.Serialise(message);
				IMessage[] back = serialiser.Deserialise(bytes);
				// Comparing the re-serialised bytes checks that every value survived, without
				// relying on the messages' own equality.
				if (back.Length != 1 || back[0].GetType() != type || !bytes.SequenceEqual(serialiser.Serialise(back[0])))
				{
					wrong.Add(type.Name);
				}
			}
			Assert.Empty(wrong);
		}

		private object Build(Type type)
		{
			if (type.IsInterface)
			{
				// An interface is replaced by the implementing type whose name sorts last, so the
				// same type is picked on every run.
				type = type.Assembly.GetTypes().Where(type.IsAssignableFrom).OrderBy(t => t.Name).Last();
			}
			// Constructors taking a byte array or a Deserialiser are skipped, and of the rest the
			// one with the most parameters is used, so most fields get set.
			ConstructorInfo constructor = type.GetConstructors()
				.Where(c => c.GetParameters().All(p => p.ParameterType != typeof(byte[]) && p.ParameterType != typeof(Deserialiser)))
				.OrderBy(c => c.GetParameters().Length).Last();
			return constructor.Invoke(constructor.GetParameters().Select(p => Sample(p.ParameterType)).ToArray());
		}

		// A value other than the default, and another for each number, so that a field dropped or read in the wrong place shows.
		private object Sample(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type == typeof(bool)) return true;
			if (type == typeof(string)) return "Ann";
			if (type == typeof(DateTime)) return new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);
			if (type == typeof(Version)) return new Version(1, 2, 3, 4);
			if (type == typeof(Vector3)) return new Vector3(1, 2, 3);
			if (type == typeof(Point)) return new Point(1, 2);
			if (type.IsEnum) return Enum.GetValues(type).Cast<object>().Last();
			if (type.IsPrimitive) return Convert.ChangeType(++next, type);
			PropertyInfo named = type.GetProperties(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(p => p.PropertyType == type);
			return named != null ? named.GetValue(null) : Build(type);
		}
	}
}
