/*
 * Checks that protocol messages survive a protobuf-net serialise and parse. The first tests
 * round-trip hand-built envelopes and globals. The last test builds one instance of every contract
 * class in the AcierProtocol namespace by reflection, fills every ProtoMember property with a
 * non-default sample, nests contract classes two levels deep, and compares each property of the
 * parsed copy recursively with Same.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using AcierProtocol;
using ProtoBuf;
using Xunit;

namespace Acier.Tests.Protocol
{
    public class ProtocolTests
    {
        /// <summary>
        /// Serialises into a memory stream and parses back a fresh object, so only what went onto
        /// the wire survives.
        /// </summary>
        private static T RoundTrip<T>(T _message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, _message);
                // The stream is rewound to the start, because after writing it sits at its end and
                // a parse from there would read nothing.
                stream.Position = 0;
                return Serializer.Deserialize<T>(stream);
            }
        }

        [Fact]
        public void RequestEnvelopeCarriesItsSubRequest()
        {
            Request request = new Request
            {
                sessionToken = "session-1",
                requestToken = "42",
                trainAssassinRequest = new TrainAssassinRequest { assassinId = "a-7", tierId = 3 },
            };

            Request parsed = RoundTrip(request);

            Assert.Equal("session-1", parsed.sessionToken);
            Assert.Equal("42", parsed.requestToken);
            Assert.Equal("a-7", parsed.trainAssassinRequest.assassinId);
            Assert.Equal(3, parsed.trainAssassinRequest.tierId);
            // A sub-request that was never set must come back null, not as an empty object.
            Assert.Null(parsed.authAccountRequest);
        }

        [Fact]
        public void ResponseEnvelopeCarriesErrorAndUserProfile()
        {
            Response response = new Response
            {
                error = new Error { category = ErrorCategory.SERVER_SESSION, code = ErrorCode.USER_NOT_FOUND },
                userProfile = new UserProfile { id = "user-1", userName = "Altair", level = 12 },
            };
            // The assassin is added to the list the Assassins object already holds, so that list
            // must exist after construction.
            response.userProfile.assassins = new Assassins();
            response.userProfile.assassins.assassins.Add(new Assassin { id = "a-1", name = "Ezio", level = 4 });

            Response parsed = RoundTrip(response);

            Assert.Equal(ErrorCategory.SERVER_SESSION, parsed.error.category);
            Assert.Equal(ErrorCode.USER_NOT_FOUND, parsed.error.code);
            Assert.Equal("Altair", parsed.userProfile.userName);
            Assert.Equal(12, parsed.userProfile.level);
            Assert.Equal("Ezio", parsed.userProfile.assassins.assassins.Single().name);
        }

        [Fact]
        public void GlobalsAtTheirDeclaredDefaultsReadBackTheSame()
        {
            // If a member equal to its declared default is left off the wire, the parse must still
            // give that same value back.
            Globals parsed = RoundTrip(new Globals { maxFriends = 100, mailSubjectCharLimit = 128 });

            Assert.Equal(100, parsed.maxFriends);
            Assert.Equal(128, parsed.mailSubjectCharLimit);
        }

        /// <summary>
        /// Every message of the protocol keeps each of its fields through a serialise and parse.
        /// </summary>
        [Fact]
        public void EveryMessageKeepsItsFields()
        {
            Type[] messages = typeof(Request).Assembly.GetTypes()
                .Where(_t => _t.Namespace == "AcierProtocol" && _t.IsClass && _t.GetCustomAttribute<ProtoContractAttribute>() != null)
                .ToArray();
            // The count guards the namespace and attribute filter, so a filter that matches almost
            // nothing fails instead of passing trivially.
            Assert.True(messages.Length > 150);

            foreach (Type type in messages)
            {
                // Each message needs a public parameterless constructor; otherwise CreateInstance
                // throws and the test fails.
                object message = Activator.CreateInstance(type);
                Fill(message, 0);
                object parsed;
                using (MemoryStream stream = new MemoryStream())
                {
                    // The non-generic serializer is used because the type is only known at run
                    // time.
                    Serializer.NonGeneric.Serialize(stream, message);
                    stream.Position = 0;
                    parsed = Serializer.NonGeneric.Deserialize(type, stream);
                }
                foreach (PropertyInfo member in Members(type))
                {
                    Assert.True(Same(member.GetValue(message), member.GetValue(parsed)), type.Name + "." + member.Name);
                }
            }
        }

        /// <summary>
        /// Only public properties marked ProtoMember count, for both filling and comparing; other
        /// members are not checked.
        /// </summary>
        private static PropertyInfo[] Members(Type _type)
        {
            return _type.GetProperties().Where(_p => _p.GetCustomAttribute<ProtoMemberAttribute>() != null).ToArray();
        }

        /// <summary>
        /// Each list property gets one sample item added to the list the message already holds.
        /// Other properties are set only when they can be written and a sample exists, so read-only
        /// properties and types with no sample keep their defaults.
        /// </summary>
        private static void Fill(object _message, int _depth)
        {
            foreach (PropertyInfo member in Members(_message.GetType()))
            {
                Type type = member.PropertyType;
                if (typeof(IList).IsAssignableFrom(type))
                {
                    object item = Sample(type.GetGenericArguments()[0], _depth);
                    if (item != null)
                    {
                        ((IList)member.GetValue(_message)).Add(item);
                    }
                }
                else if (member.CanWrite)
                {
                    object value = Sample(type, _depth);
                    if (value != null)
                    {
                        member.SetValue(_message, value);
                    }
                }
            }
        }

        /// <summary>
        /// Each sample differs from the type's default. Strings get "s" plus the depth, such as
        /// "s0" at the top and "s1" one level down. Enums get their last declared value. Primitives
        /// get 7 converted to the type. Classes are built only below depth 2: the message at depth
        /// 0 gets a child at 1, that child gets one at 2, and classes at depth 2 get null and stay
        /// unset. Any other type also gets null.
        /// </summary>
        private static object Sample(Type _type, int _depth)
        {
            if (_type == typeof(string)) return "s" + _depth;
            if (_type == typeof(bool)) return true;
            if (_type == typeof(byte[])) return new byte[] { 1, 2, 3 };
            if (_type.IsEnum) return Enum.GetValues(_type).Cast<object>().Last();
            if (_type.IsPrimitive) return Convert.ChangeType(7, _type);
            if (_type.IsClass && _depth < 2)
            {
                object nested = Activator.CreateInstance(_type);
                Fill(nested, _depth + 1);
                return nested;
            }
            return null;
        }

        /// <summary>
        /// Compares by value. Two nulls match, but null against non-null does not. Lists must match
        /// in count and item by item. Contract objects must match in each ProtoMember property,
        /// compared recursively. All other values use Equals.
        /// </summary>
        private static bool Same(object _a, object _b)
        {
            if (_a == null || _b == null) return _a == null && _b == null;
            if (_a is IList listA)
            {
                IList listB = (IList)_b;
                return listA.Count == listB.Count && Enumerable.Range(0, listA.Count).All(_i => Same(listA[_i], listB[_i]));
            }
            if (_a is byte[] bytes) return bytes.SequenceEqual((byte[])_b);
            if (_a.GetType().GetCustomAttribute<ProtoContractAttribute>() != null && _a.GetType().IsClass)
            {
                return Members(_a.GetType()).All(_m => Same(_m.GetValue(_a), _m.GetValue(_b)));
            }
            return _a.Equals(_b);
        }
    }
}
