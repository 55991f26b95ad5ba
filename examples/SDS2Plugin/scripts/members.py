def beam_weight(length, kg_per_metre):
    """Weight in kg of a beam of the given length in metres."""
    return length * kg_per_metre
