/*
 * A base for per-module message helpers that turn errors into a UserMsgException and then show it,
 * throw it or hand it back. Each action accepts four sources: a bare exception, one resource
 * property picked by a lambda, a list of such properties joined with separators, or a MsgError
 * kind. Resource-based forms read the subclass's ResCurrentModule, while MsgError kinds read this
 * assembly's shared resources. Show and Throw keep the last built exception in UserException;
 * CreateException does not.
 */
namespace UIMessager.Services
{
	using System;
	using System.Collections.Generic;
	using BaseLib.ExceptionManager;
	using System.Resources;
	using UIMessager.Services.Message;
	using System.Linq.Expressions;
	using System.Linq;

	public abstract class UserMsgManager
    {
		/// <summary>
		/// Supplied by each subclass; a null value makes the name-based Show, Throw and
		/// CreateException overloads fail with NotImplementedException before anything is built.
		/// </summary>
		protected abstract ResourceManager ResCurrentModule { get; }
		/// <summary>
		/// Backs the MsgError.BaseType overloads, whose keys from MsgError.GetResourseTxtName are
		/// names in this assembly's resources; it is not null-checked.
		/// </summary>
		protected ResourceManager ResCommon => Module.ResCurrentModule;

		public UserMsgException UserException { get; private set; }

		//===================================================================================================
		#region Генерация сообщения

		public void Show(Exception baseExcept, bool writeLog = true)
		{
			// The exception-only form needs no resource lookup, so it works even when
			// ResCurrentModule is null.
			UserException = new UserMsgException(baseExcept, writeLog);
			UserException.Show();
		}

		/// <summary>
		/// The lambda only names the resource property: a lambda reading a property named mErLoad
		/// yields the key "mErLoad", which is then looked up in ResCurrentModule.
		/// </summary>
		public void Show(Expression<Func<string>> nameProperty, Exception baseExcept = null, bool writeLog = true)
		{
			if (ResCurrentModule == null) throw new NotImplementedException($"{nameof(ResCurrentModule)} in class {nameof(UserMsgManager)} not implemented!");
			UserException = new UserMsgException(ResCurrentModule, GetResourceName(nameProperty), baseExcept, writeLog);
			UserException.Show();
		}

		public void Show(string msgName, Exception baseExcept = null, bool writeLog = true)
		{
			if (ResCurrentModule == null) throw new NotImplementedException($"{nameof(ResCurrentModule)} in class {nameof(UserMsgManager)} not implemented!");
			// The resource key is given by its name, e.g. "mErLoad".
			UserException = new UserMsgException(ResCurrentModule, msgName, baseExcept, writeLog);
			UserException.Show();
		}

		public void Show(List<Expression<Func<string>>> namePropertyList, List<string> msgSeparatorsList,
						Exception baseExcept = null, bool writeLog = true)
		{
			if (ResCurrentModule == null) throw new NotImplementedException($"{nameof(ResCurrentModule)} in class {nameof(UserMsgManager)} not implemented!");
			// Both lists are passed on unchanged except that the lambdas become key names; a null
			// names list stays null.
			UserException = new UserMsgException(ResCurrentModule, GetResourceNameList(namePropertyList), msgSeparatorsList, baseExcept, writeLog);
			UserException.Show();
		}

		/// <summary>
		/// Only this overload exposes showFullMsg; the other Show overloads display the user text
		/// alone.
		/// </summary>
		public void Show(MsgError.BaseType baseEr, Exception baseExcept = null, bool writeLog = true, bool showFullMsg = false)
		{
			UserException = new UserMsgException(ResCommon, baseEr, baseExcept, writeLog);
			UserException.Show(showFullMsg);
		}

		#endregion
		//-------------------------------------------

		//===================================================================================================

		#region Генерация исключения

		public void Throw(Exception baseExcept, bool writeLog = true)
		{
			UserException = new UserMsgException(baseExcept, writeLog);
			// Stored before throwing, so code holding this manager can also read the thrown
			// exception back from UserException.
			throw UserException;
		}

		public void Throw(Expression<Func<string>> nameProperty, Exception baseExcept = null, bool writeLog = true)
		{
			if (ResCurrentModule == null) throw new NotImplementedException($"{nameof(ResCurrentModule)} in class {nameof(UserMsgManager)} not implemented!");
			UserException = new UserMsgException(ResCurrentModule, GetResourceName(nameProperty), baseExcept, writeLog);
			throw UserException;
		}

		public void Throw(List<Expression<Func<string>>> namePropertyList, List<string> msgSeparatorsList, Exception baseExcept = null, bool writeLog = true)
		{
			if (ResCurrentModule == null) throw new NotImplementedException($"{nameof(ResCurrentModule)} in class {nameof(UserMsgManager)} not implemented!");
			UserException = new UserMsgException(ResCurrentModule, GetResourceNameList(namePropertyList), msgSeparatorsList, baseExcept, writeLog);
			throw UserException;
		}

		public void Throw(MsgError.BaseType baseEr, Exception baseExcept = null, bool writeLog = true)
		{
			UserException = new UserMsgException(ResCommon, baseEr, baseExcept, writeLog);
			throw UserException;
		}

		#endregion
		//-------------------------------------------
		//===================================================================================================

		#region Создание экземпляра класса

		public UserMsgException CreateException(Exception baseExcept, bool writeLog = true)
		{
			// The factory forms build the same exceptions as Show and Throw but neither show nor
			// store them.
			return new UserMsgException(baseExcept, writeLog);
		}

		public UserMsgException CreateException(Expression<Func<string>> nameProperty, Exception baseExcept = null, bool writeLog = true)
		{
			if (ResCurrentModule == null) throw new NotImplementedException($"{nameof(ResCurrentModule)} in class {nameof(UserMsgManager)} not implemented!");
			return new UserMsgException(ResCurrentModule, GetResourceName(nameProperty), baseExcept, writeLog);
		}

		public UserMsgException CreateException(List<Expression<Func<string>>> namePropertyList, List<string> msgSeparatorsList, Exception baseExcept = null, bool writeLog = true)
		{
			if (ResCurrentModule == null) throw new NotImplementedException($"{nameof(ResCurrentModule)} in class {nameof(UserMsgManager)} not implemented!");
			return new UserMsgException(ResCurrentModule, GetResourceNameList(namePropertyList), msgSeparatorsList, baseExcept, writeLog);
		}

		public UserMsgException CreateException(MsgError.BaseType baseEr, Exception baseExcept = null, bool writeLog = true)
		{
			return new UserMsgException(ResCommon, baseEr, baseExcept, writeLog);
		}

		#endregion
		//-------------------------------------------

		#region Вспомогательные методы
		//=============================================================
		private string GetResourceName(Expression<Func<string>> nameProperty)
		{
			// The lambda body must be a plain member access, and the property value is never read:
			// for () => Resources.mErSave the result is "mErSave", while a body such as a constant
			// or a method call makes the cast throw InvalidCastException.
			return ((MemberExpression)nameProperty.Body).Member.Name;
		}

		private List<string> GetResourceNameList(List<Expression<Func<string>>> namePropertyList)
		{
			// Keeps the list order; a null list returns null instead of throwing.
			return namePropertyList?.Select(i => GetResourceName(i)).ToList();
		}
		#endregion


		//==========================================================================================================
		public class UserMsgException : UserException
		{
			/// <summary>
			/// The constructors are internal, so outside code gets instances only through
			/// UserMsgManager.
			/// </summary>
			internal UserMsgException(Exception baseExcept, bool writeLog)
				: base(baseExcept, writeLog)
			{ }

			internal UserMsgException(ResourceManager resOwn, string msgName, Exception baseExcept, bool writeLog)
				: base(resOwn, msgName, baseExcept, writeLog)
			{ }

			internal UserMsgException(ResourceManager resOwn, List<string> msgNamesList, List<string> msgSeparatorsList, Exception baseExcept, bool writeLog)
				: base(resOwn, msgNamesList, msgSeparatorsList, baseExcept, writeLog)
			{ }

			/// <summary>
			/// Translates the MsgError kind into its key name before handing it, with the shared
			/// resources, to the base class.
			/// </summary>
			internal UserMsgException(ResourceManager resCommon, MsgError.BaseType baseEr, Exception baseExcept, bool writeLog)
				: base(resCommon, MsgError.GetResourseTxtName(baseEr), baseExcept, writeLog)
			{ }



			public void Show(bool showFullMsg = false)
			{
				// Always shown as an error dialog, whatever the inner exception is; the full message
				// adds the inner exception's text under the user text.
				MsgError.Show(showFullMsg && InnerException != null ? $"{UserMsg}\n{InnerException.Message}" : UserMsg);
			}
		}

	}
}
