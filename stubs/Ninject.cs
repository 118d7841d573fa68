// Stand-in for Ninject, which no registry here serves.
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Modules;

namespace Ninject
{
    public class StandardKernel
    {
        private readonly Dictionary<Type, Binding> _bindings = new();

        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (var module in modules)
            {
                module.Kernel = this;
                module.Load();
            }
        }

        public Binding Bind<T>() => _bindings[typeof(T)] = new Binding();

        /// <summary>
        /// An unbound type throws KeyNotFoundException here, unlike Ninject, which self-binds
        /// concrete classes.
        /// </summary>
        public T Get<T>() => (T) _bindings[typeof(T)].Get(_bindings);

        public void Dispose() => _bindings.Values.ToList().ForEach(binding => binding.Dispose());
    }

    public class Binding
    {
        private readonly Dictionary<string, object> _arguments = new();
        private Type _implementation;
        private bool _isSingleton;
        private object _instance;

        public Binding To(Type implementation) => Self(_implementation = implementation);

        public Binding InSingletonScope() => Self(_isSingleton = true);

        public Binding WithConstructorArgument(string name, object value) => Self(_arguments[name] = value);

        internal object Get(Dictionary<Type, Binding> bindings)
        {
            // Takes the first public constructor, unlike Ninject, which picks the one with the
            // most resolvable parameters.
            var constructor = _implementation.GetConstructors()[0];
            var instance = _instance ?? constructor.Invoke(constructor.GetParameters()
                .Select(p => _arguments.TryGetValue(p.Name, out var value) ? value : bindings[p.ParameterType].Get(bindings)).ToArray());
            if (_isSingleton) { _instance = instance; }
            return instance;
        }

        internal void Dispose() => (_instance as IDisposable)?.Dispose();

        private Binding Self(object assigned) => this;
    }
}

namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        internal StandardKernel Kernel { get; set; }

        public abstract void Load();

        protected Binding Bind<T>() => Kernel.Bind<T>();
    }
}
