// Stand-in for the CAD host, not the real program: late binding in the manner of COM's IDispatch.
// Every host object handed to the add-ins is a transparent proxy for the interface the add-in
// declares; a call is dispatched by member name to the plain stand-in object behind it, stand-in
// objects that come back are wrapped again, enum values are mapped by member name, and casts are
// answered by the interface names each stand-in object lists.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace InventorHost
{
    /// <summary>A stand-in object: the interface names it answers casts to.</summary>
    public abstract class HostObject
    {
        public abstract string Interfaces { get; }

        public bool Is(string name)
        {
            return Interfaces.Split(' ').Contains(name);
        }
    }

    /// <summary>The type of proxies where the declaration says only object.</summary>
    public interface IHostDispatch
    {
    }

    public sealed class DispatchProxy : RealProxy, IRemotingTypeInfo
    {
        private static readonly ConditionalWeakTable<object, object> Proxies = new ConditionalWeakTable<object, object>();

        public object Target { get; private set; }

        private DispatchProxy(object target, Type type) : base(type)
        {
            Target = target;
        }

        public string TypeName { get; set; }

        /// <summary>One proxy a stand-in object, so that references compare as the host's objects do.</summary>
        public static object Wrap(object target, Type type)
        {
            if (!(target is HostObject)) return target;
            lock (Proxies)
            {
                object proxy;
                if (Proxies.TryGetValue(target, out proxy)) return proxy;
                if (type == null || !type.IsInterface || type.IsGenericType) type = typeof(IHostDispatch);
                proxy = new DispatchProxy(target, type).GetTransparentProxy();
                Proxies.Add(target, proxy);
                return proxy;
            }
        }

        public static object Unwrap(object value)
        {
            if (value == null || !RemotingServices.IsTransparentProxy(value)) return value;
            var proxy = RemotingServices.GetRealProxy(value) as DispatchProxy;
            return proxy == null ? value : proxy.Target;
        }

        public bool CanCastTo(Type fromType, object o)
        {
            if (fromType == typeof(object) || fromType == typeof(IHostDispatch)) return true;
            if (fromType == typeof(IEnumerable)) return Target is IEnumerable;
            return fromType.IsInterface && !fromType.IsGenericType && ((HostObject)Target).Is(fromType.Name);
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            try
            {
                return new ReturnMessage(Call((MethodInfo)call.MethodBase, call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex, call);
            }
        }

        private object Call(MethodInfo method, object[] args)
        {
            if (method.DeclaringType == typeof(object))
            {
                switch (method.Name)
                {
                    case "Equals": return ReferenceEquals(Target, Unwrap(args[0]));
                    case "GetHashCode": return RuntimeHelpers.GetHashCode(Target);
                    default: return Target.ToString();
                }
            }
            MethodInfo target = Target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == method.Name && m.GetParameters().Length == args.Length);
            var value = Target as HostValue;
            if (target == null && value != null && method.Name.StartsWith("get_") && args.Length == 0 && value.Has(method.Name.Substring(4)))
                return FromHost(value[method.Name.Substring(4)], method.ReturnType);
            if (target == null && value != null && method.Name.StartsWith("set_") && args.Length == 1)
            {
                value[method.Name.Substring(4)] = ToHost(args[0], typeof(object));
                return null;
            }
            if (target == null)
                throw new NotImplementedException("The stand-in host has no " + Target.GetType().Name + "." + method.Name);
            ParameterInfo[] parameters = target.GetParameters();
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                values[i] = ToHost(args[i], parameters[i].ParameterType);
            return FromHost(target.Invoke(Target, values), method.ReturnType);
        }

        private static object ToHost(object value, Type type)
        {
            value = Unwrap(value);
            if (value == null || value is Missing) return null;
            if (value is Enum) value = value.ToString();
            if (type == typeof(object) || type.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, type);
        }

        internal static object FromHost(object value, Type type)
        {
            if (value == null || type == typeof(void)) return null;
            if (type.IsEnum) return Enum.Parse(type, value.ToString());
            if (type == typeof(IEnumerator)) return new Enumerator(value as IEnumerator ?? ((IEnumerable)value).GetEnumerator());
            if (value is HostObject) return Wrap(value, type);
            if (type.IsPrimitive || type == typeof(string)) return Convert.ChangeType(value, type);
            return value;
        }

        /// <summary>Wraps each item; Current is null before the first MoveNext, as the host's are.</summary>
        private sealed class Enumerator : IEnumerator
        {
            private readonly IEnumerator m_inner;
            private bool m_started;

            public Enumerator(IEnumerator inner)
            {
                m_inner = inner;
            }

            public object Current
            {
                get { return m_started ? Wrap(m_inner.Current, null) : null; }
            }

            public bool MoveNext()
            {
                m_started = true;
                return m_inner.MoveNext();
            }

            public void Reset()
            {
                m_started = false;
                m_inner.Reset();
            }
        }
    }
}
