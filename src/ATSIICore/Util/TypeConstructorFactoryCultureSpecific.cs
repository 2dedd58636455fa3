using System;

namespace ATSIICore.Util
{
    /// <summary>
    /// Creates instances of a form type for the current culture; this program has one form for every culture.
    /// </summary>
    public class TypeConstructorFactoryCultureSpecific
    {
        private readonly Type m_type;
        private Type m_createdType;

        public TypeConstructorFactoryCultureSpecific(Type type)
        {
            m_type = type;
        }

        public void Initialize()
        {
            m_createdType = m_type;
        }

        public object GetCreatedType()
        {
            return Activator.CreateInstance(m_createdType);
        }
    }
}
