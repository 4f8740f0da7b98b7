// Stand-in for StrangeIoC's commands and signal command binder (strange.extensions.command): a bound signal's
// dispatch creates the command, injects the payload (by declared type) and the bindings, and runs Execute.
using System;
using System.Collections.Generic;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
	public abstract class Command
	{
		public abstract void Execute();
	}

	public class CommandBinding
	{
		internal readonly List<Type> commands = new List<Type>();
		internal bool once;

		public CommandBinding To<T>() where T : Command
		{
			commands.Add(typeof(T));
			return this;
		}

		/// Unbinds after the first dispatch.
		public CommandBinding Once()
		{
			once = true;
			return this;
		}
	}

	public class CommandBinder
	{
		readonly InjectionBinder injectionBinder;

		public CommandBinder(InjectionBinder injectionBinder) { this.injectionBinder = injectionBinder; }

		/// Binds the signal as an injectable singleton too.
		public CommandBinding Bind<TSignal>() where TSignal : BaseSignal
		{
			if (!injectionBinder.Bound(typeof(TSignal))) injectionBinder.Bind<TSignal>().ToSingleton();
			var signal = injectionBinder.GetInstance<TSignal>();
			var binding = new CommandBinding();
			Action<BaseSignal, object[]> react = null;
			react = (s, args) =>
			{
				if (binding.once) signal.OnDispatch -= react;
				Run(binding, s.GetTypes(), args);
			};
			signal.OnDispatch += react;
			return binding;
		}

		void Run(CommandBinding binding, Type[] types, object[] args)
		{
			for (int i = 0; i < args.Length; i++)
				if (args[i] == null) throw new InvalidOperationException("SignalCommandBinder attempted to bind a null value from a signal to Command: " + types[i]);
			foreach (var type in binding.commands)
			{
				var command = (Command)Activator.CreateInstance(type);
				injectionBinder.injectInto(command, t => Array.IndexOf(types, t) is int i && i >= 0 ? args[i] : null);
				command.Execute();
			}
		}
	}
}
